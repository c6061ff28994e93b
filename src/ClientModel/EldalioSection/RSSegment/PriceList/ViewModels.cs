/*
 * RS price list record: one RSUnitId and one Price per record, with no item list, plus a Name
 * search filter.
 */
using Core.Model;

namespace ClientModel.EldalioSection.RSSegment.PriceList
{
    public class RSPriceListViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public int RSUnitId { get; set; }
        public decimal Price { get; set; }
    }

    public class RSPriceListSearchModel : BaseSearchModel
    {
        public string Name { get; set; }
    }
}
