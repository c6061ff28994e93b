namespace ClientModel.CustomerSection
{
    public class CustomerViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
    }

    public class CustomerMoneyTransactionViewModel { }

    public class CustomerBankCheckViewModel : BaseViewModel { }
}
