/*
 * A Handler assay for one customer with two child lists: unit items, each with a HandlerUnit, a
 * count and prices, and product lines, each with a quantity and prices. It implements
 * IAlometalAssay without declaring cost ids, so read through that interface its shipment and
 * additional cost ids are null.
 */
namespace Model.EldalioSection.HandlerSegment.Assay
{
    public class HandlerAssay : BaseEntity, IAlometalAssay
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        /// <summary>
        /// Names the HandlerPriceList this assay uses.
        /// </summary>
        public int HandlerPriceListId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<HandlerAssayItem> Items { get; set; }
        public List<HandlerProductAssay> Products { get; set; }
    }

    public class HandlerAssayItem
    {
        public int Id { get; set; }
        public int HandlerAssayId { get; set; }
        public int HandlerUnitId { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public class HandlerProductAssay
    {
        public int Id { get; set; }
        public int HandlerAssayId { get; set; }
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }
}
