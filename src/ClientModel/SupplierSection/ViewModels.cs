namespace ClientModel.SupplierSection
{
    public class SupplierCompanyViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SupplierMoneyTransactionViewModel : BaseViewModel { }

    public class SupplierViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SupplierBankCheckViewModel : BaseViewModel { }
}
