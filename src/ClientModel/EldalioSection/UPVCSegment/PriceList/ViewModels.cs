/*
 * UPVC price list shapes: a named list of unit prices, with a Name search filter over
 * BaseSearchModel from Core.Model.
 */
using Core.Model;

namespace ClientModel.EldalioSection.UPVCSegment.PriceList
{
    public class UPVCPriceListViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public List<UPVCPriceListItemViewModel> Items { get; set; }
    }

    /// <summary>No Id: an edit replaces the list's items.</summary>
    public class UPVCPriceListItemViewModel
    {
        public int UPVCUnitId { get; set; }
        public decimal Price { get; set; }
    }

    public class UPVCPriceListSearchModel : BaseSearchModel
    {
        public string Name { get; set; }
    }
}
