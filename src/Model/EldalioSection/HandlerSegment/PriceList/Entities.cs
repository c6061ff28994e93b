/*
 * A named, client-scoped Handler price list holding two kinds of rows: a price per HandlerUnit and
 * a price per product, each row linked back to its list by HandlerPriceListId.
 */
namespace Model.EldalioSection.HandlerSegment.PriceList
{
    public class HandlerPriceList : BaseEntity
    {
        public string Name { get; set; }
        public List<HandlerPriceListItem> Items { get; set; }
        public List<HandlerProductPriceListItem> ProductItems { get; set; }
    }

    public class HandlerPriceListItem
    {
        public int Id { get; set; }
        /// <summary>
        /// Foreign key back to the owning list.
        /// </summary>
        public int HandlerPriceListId { get; set; }
        public int HandlerUnitId { get; set; }
        public decimal Price { get; set; }
    }

    public class HandlerProductPriceListItem
    {
        public int Id { get; set; }
        public int HandlerPriceListId { get; set; }
        public int ProductId { get; set; }
        public decimal Price { get; set; }
    }
}
