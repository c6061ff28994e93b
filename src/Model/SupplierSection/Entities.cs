namespace Model.SupplierSection
{
    public class SupplierCompany : BaseEntity
    {
        public string Name { get; set; }
    }

    /// <summary>Money paid to a supplier, or received from one when IsReceived.</summary>
    public class SupplierMoneyTransaction : BaseEntity
    {
        public int SupplierId { get; set; }
        public DateOnly Date { get; set; }
        public decimal Amount { get; set; }
        public bool IsReceived { get; set; }
    }

    public class Supplier : BaseEntity
    {
        public string Name { get; set; }
        public int? SupplierCompanyId { get; set; }
    }

    /// <summary>A check given to a supplier.</summary>
    public class SupplierBankCheck : BaseEntity
    {
        public int SupplierId { get; set; }
        public string Number { get; set; }
        public string Bank { get; set; }
        public decimal Amount { get; set; }
        public DateOnly DueDate { get; set; }
    }

    /// <summary>A supplier's figures, kept by the statistics helper; Balance is what the client owes the supplier.</summary>
    public class SupplierStatistics : BaseEntity
    {
        public int SupplierId { get; set; }
        public Supplier Supplier { get; set; }
        public decimal Purchases { get; set; }
        public decimal ReturnedPurchases { get; set; }
        public decimal Paid { get; set; }
        public decimal Received { get; set; }
        public decimal ChecksGiven { get; set; }
        public decimal Balance { get; set; }
    }
}
