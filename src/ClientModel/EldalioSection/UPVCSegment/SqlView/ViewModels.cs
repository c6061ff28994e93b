/*
 * Price list listing row with Id, Code, Name and an ItemCount instead of the items.
 */
namespace ClientModel.EldalioSection.UPVCSegment.SqlView
{
    public class SV_UPVCPriceListViewModel
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public int ItemCount { get; set; }
    }
}
