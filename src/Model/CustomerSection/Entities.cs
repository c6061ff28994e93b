namespace Model.CustomerSection
{
    /// <summary>A client's customer; no controller keeps them here, the sections read their rows.</summary>
    public class Customer : BaseEntity
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
    }

    public class CustomerMoneyTransaction { }

    public enum CustomerBankCheckState { Received, Collected, Transferred }

    /// <summary>
    /// A check received from a customer: collected into a bank account, or transferred to a supplier
    /// through the supplier money transaction it recorded.
    /// </summary>
    public class CustomerBankCheck : BaseEntity
    {
        public int CustomerId { get; set; }
        public string Number { get; set; }
        public string Bank { get; set; }
        public decimal Amount { get; set; }
        public DateOnly DueDate { get; set; }
        public CustomerBankCheckState State { get; set; }
        public string BankAccount { get; set; }
        public DateOnly? CollectionDate { get; set; }
        public int? SupplierMoneyTransactionId { get; set; }
    }
}
