/*
 * A named, client-scoped UPVC price list whose items each give one UPVCUnit a price; UPVCAssay
 * names the list it uses by UPVCPriceListId.
 */
namespace Model.EldalioSection.UPVCSegment.PriceList
{
    public class UPVCPriceList : BaseEntity
    {
        public string Name { get; set; }
        public List<UPVCPriceListItem> Items { get; set; }
    }

    /// <summary>A unit's price per square metre.</summary>
    public class UPVCPriceListItem
    {
        public int Id { get; set; }
        public int UPVCPriceListId { get; set; }
        public int UPVCUnitId { get; set; }
        public decimal Price { get; set; }
    }
}
