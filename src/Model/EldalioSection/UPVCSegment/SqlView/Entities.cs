namespace Model.EldalioSection.UPVCSegment.SqlView
{
    /// <summary>A price list's row in a search: not a table, a query's projection.</summary>
    public class SV_UPVCPriceList
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public int ItemCount { get; set; }
    }
}
