namespace ClientModel.CustomerSection
{
    public class CustomerViewModel { }

    public class CustomerMoneyTransactionViewModel { }

    public class CustomerBankCheckViewModel : BaseViewModel { }
}
