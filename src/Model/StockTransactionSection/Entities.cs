namespace Model.StockTransactionSection
{
    /// <summary>A stock document: its date and the stock it names.</summary>
    public abstract class StockDocument : BaseEntity
    {
        public DateOnly Date { get; set; }
        public int ClientStockId { get; set; }
    }

    public abstract class StockDocument<TItem> : StockDocument
    {
        public List<TItem> Items { get; set; } = new();
    }

    public abstract class StockItem
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
    }

    public class StockIncoming : StockDocument<StockIncomingItem>
    {
        public int StockDocumentClassificationId { get; set; }
    }

    public class StockIncomingItem : StockItem
    {
        public int StockIncomingId { get; set; }
    }

    public class StockOutcoming : StockDocument<StockOutcomingItem>
    {
        public int StockDocumentClassificationId { get; set; }
    }

    public class StockOutcomingItem : StockItem
    {
        public int StockOutcomingId { get; set; }
    }

    /// <summary>Moves its items from ClientStockId into ToClientStockId.</summary>
    public class StockTransfer : StockDocument<StockTransferItem>
    {
        public int ToClientStockId { get; set; }
    }

    public class StockTransferItem : StockItem
    {
        public int StockTransferId { get; set; }
    }

    public class StockDocumentClassification : BaseEntity
    {
        public string Name { get; set; }
    }

    public class OrderRequest : StockDocument<OrderRequestItem> { }

    public class OrderRequestItem : StockItem
    {
        public int OrderRequestId { get; set; }
    }

    /// <summary>A quantity of one product in one stock.</summary>
    public abstract class StockQuantity : BaseEntity
    {
        public int ClientStockId { get; set; }
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
    }

    /// <summary>One movement of a document (its type is the document's class name): + into the stock, - out of it.</summary>
    public class StockTransactionLog : StockQuantity
    {
        public DateOnly Date { get; set; }
        public string DocumentType { get; set; }
        public int DocumentId { get; set; }
    }

    /// <summary>The sum of the log's quantities of one product in one stock.</summary>
    public class StockBalance : StockQuantity { }
}
