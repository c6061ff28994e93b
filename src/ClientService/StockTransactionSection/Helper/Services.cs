namespace ClientService.StockTransactionSection.Helper
{
    public interface IStockTransactionStatisticsHelper { }

    public class StockTransactionStatisticsHelper : IStockTransactionStatisticsHelper { }

    public interface IStockTransactionLogHelper { }

    public class StockTransactionLogHelper : IStockTransactionLogHelper { }
}
