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

    public class CustomerBankCheck : BaseEntity { }
}
