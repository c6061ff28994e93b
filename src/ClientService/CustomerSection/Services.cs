namespace ClientService.CustomerSection
{
    /// <summary>
    /// Both pairs below are empty, so they offer no actions.
    /// </summary>
    public interface ICustomerService { }

    public class CustomerService : ICustomerService { }

    public interface ICustomerMoneyTransactionService { }

    public class CustomerMoneyTransactionService : ICustomerMoneyTransactionService { }
}
