namespace ClientModel.StockTransactionSection
{
    public class StockIncomingViewModel : BaseViewModel { }

    public class StockIncomingItemViewModel { }

    public class StockOutcomingViewModel : BaseViewModel { }

    public class StockOutcomingItemViewModel { }

    public class StockTransferViewModel : BaseViewModel { }

    public class StockTransferItemViewModel { }

    public class StockDocumentClassificationViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class OrderRequestViewModel : BaseViewModel { }

    public class OrderRequestItemViewModel { }
}
