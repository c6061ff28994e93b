namespace Model.EldalioSection.UPVCSegment.Assay
{
    /// <summary>An estimate for a customer, priced from a price list (TotalPrice: the items and both costs).</summary>
    public class UPVCAssay : BaseEntity, IAlometalAssay
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public int UPVCPriceListId { get; set; }
        public int? ShipmentCostId { get; set; }
        public int? AdditionalCostId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<UPVCAssayItem> Items { get; set; }
    }

    /// <summary>Width and Height in centimetres; Price is the unit's price per square metre.</summary>
    public class UPVCAssayItem
    {
        public int Id { get; set; }
        public int UPVCAssayId { get; set; }
        public int UPVCUnitId { get; set; }
        public int? UPVCUnitTypeId { get; set; }
        public int? UPVCGlassTypeId { get; set; }
        public int? UPVCUnitColorId { get; set; }
        public int? SilkTypeId { get; set; }
        public int? AsbisarTypeId { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
        public string ImageFileName { get; set; }
        public string ImageAzurePath { get; set; }
    }

    public class UPVCAssayItemProduct { }
}
