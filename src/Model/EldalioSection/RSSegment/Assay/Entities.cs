/*
 * An RS assay for one customer with its measured items; each item names a required RS unit and an
 * optional unit type, motor type, remote type and upload type, with its size, count and prices.
 */
namespace Model.EldalioSection.RSSegment.Assay
{
    /// <summary>
    /// Unlike the Handler and Securit assays it names no price list; it declares no cost ids
    /// either, so through IAlometalAssay both read null.
    /// </summary>
    public class RSAssay : BaseEntity, IAlometalAssay
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<RSAssayItem> Items { get; set; }
    }

    /// <summary>Width and Height in centimetres; Price is the unit's price per square metre.</summary>
    public class RSAssayItem
    {
        public int Id { get; set; }
        public int RSAssayId { get; set; }
        public int RSUnitId { get; set; }
        public int? RSUnitTypeId { get; set; }
        public int? RSMotorTypeId { get; set; }
        public int? RSRemoteTypeId { get; set; }
        public int? RSUploadTypeId { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }
}
