namespace ClientService.CustomerSection.Helper
{
    /// <summary>
    /// These interfaces and classes declare no members and give no behavior.
    /// </summary>
    public interface ICustomerMoneyTransactionInsertHelper { }

    public class CustomerMoneyTransactionInsertHelper : ICustomerMoneyTransactionInsertHelper { }

    public interface ICustomerStatisticsHelper { }

    public class CustomerStatisticsHelper : ICustomerStatisticsHelper { }

    public interface ICustomerTransactionLogHelper { }

    public class CustomerTransactionLogHelper : ICustomerTransactionLogHelper { }
}
