/*
 * A Securit assay for one customer, tied to one SecuritPriceList, with two child lists: measured
 * unit items and product lines. Unit items carry a required unit and an optional unit type, colour
 * and glass type. Product lines carry two nullable ids, for an accessory or a product, like the
 * price list's product rows. It declares no cost ids, so through IAlometalAssay both read null.
 */
namespace Model.EldalioSection.SecuritSegment.Assay
{
    public class SecuritAssay : BaseEntity, IAlometalAssay
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        /// <summary>
        /// Names the SecuritPriceList this assay uses.
        /// </summary>
        public int SecuritPriceListId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<SecuritAssayItem> Items { get; set; }
        public List<SecuritProductAssay> Products { get; set; }
    }

    /// <summary>Width and Height in centimetres; Price is the unit's price per square metre.</summary>
    public class SecuritAssayItem
    {
        public int Id { get; set; }
        public int SecuritAssayId { get; set; }
        public int SecuritUnitId { get; set; }
        public int? SecuritUnitTypeId { get; set; }
        public int? SecuritColorId { get; set; }
        public int? SecuritGlassTypeId { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public class SecuritProductAssay
    {
        public int Id { get; set; }
        public int SecuritAssayId { get; set; }
        /// <summary>
        /// A line names an accessory or a product through one of these two nullable ids, as
        /// SecuritProductPriceListItem does.
        /// </summary>
        public int? AccessoriesStairsId { get; set; }
        public int? ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }
}
