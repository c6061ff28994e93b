namespace Model.EldalioSection
{
    /// <summary>An assay's row in a search, with its customer's name: not a table, a query's projection.</summary>
    public class SV_Assay
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int? AssayStatusId { get; set; }
        public decimal TotalPrice { get; set; }
    }
}
