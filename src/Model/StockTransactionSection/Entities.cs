namespace Model.StockTransactionSection
{
    public class StockIncoming : BaseEntity { }

    public class StockIncomingItem { }

    public class StockOutcoming : BaseEntity { }

    public class StockOutcomingItem { }

    public class StockTransfer : BaseEntity { }

    public class StockTransferItem { }

    public class StockDocumentClassification : BaseEntity
    {
        public string Name { get; set; }
    }

    public class OrderRequest : BaseEntity { }

    public class OrderRequestItem { }
}
