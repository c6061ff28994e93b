namespace Model.EldalioSection.RSSegment.PriceList
{
    /// <summary>One row of the RS prices: a unit's price per square metre.</summary>
    public class RSPriceList : BaseEntity
    {
        public string Name { get; set; }
        public int RSUnitId { get; set; }
        public decimal Price { get; set; }
    }
}
