namespace Model.EldalioSection.RSSegment.SqlView
{
    /// <summary>A price row in a search, with its unit's name: not a table, a query's projection.</summary>
    public class SV_RSPriceList
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public int RSUnitId { get; set; }
        public string RSUnitName { get; set; }
        public decimal Price { get; set; }
    }

    public class SV_RSAssay : SV_Assay { }
}
