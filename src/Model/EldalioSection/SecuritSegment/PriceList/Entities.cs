namespace Model.EldalioSection.SecuritSegment.PriceList
{
    public class SecuritPriceList : BaseEntity
    {
        public string Name { get; set; }
        public List<SecuritPriceListItem> Items { get; set; }
        public List<SecuritProductPriceListItem> ProductItems { get; set; }
    }

    /// <summary>A unit's price per square metre.</summary>
    public class SecuritPriceListItem
    {
        public int Id { get; set; }
        public int SecuritPriceListId { get; set; }
        public int SecuritUnitId { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>The price of one accessory or one product (the other id is null).</summary>
    public class SecuritProductPriceListItem
    {
        public int Id { get; set; }
        public int SecuritPriceListId { get; set; }
        public int? AccessoriesStairsId { get; set; }
        public int? ProductId { get; set; }
        public decimal Price { get; set; }
    }
}
