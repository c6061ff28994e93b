namespace Model.SupplierSection
{
    public class SupplierCompany : BaseEntity
    {
        public string Name { get; set; }
    }

    public class SupplierMoneyTransaction : BaseEntity { }

    public class Supplier : BaseEntity
    {
        public string Name { get; set; }
    }

    public class SupplierBankCheck : BaseEntity { }
}
