namespace Model.StockTransactionSection.Invoice
{
    /// <summary>A purchase or sales document: its date, stock, branch and items, and their total.</summary>
    public abstract class InvoiceDocument<TItem> : BaseEntity where TItem : InvoiceItem
    {
        public DateOnly Date { get; set; }
        public int ClientStockId { get; set; }
        public int ClientBranchId { get; set; }
        public List<TItem> Items { get; set; } = new();
        public decimal Total => Items.Sum(x => x.Quantity * x.UnitPrice);
    }

    public abstract class InvoiceItem
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
    }

    public class PurchaseInvoice : InvoiceDocument<PurchaseInvoiceItem>
    {
        public int SupplierId { get; set; }
    }

    public class PurchaseInvoiceItem : InvoiceItem
    {
        public int PurchaseInvoiceId { get; set; }
    }

    public class ReturnedPurchaseInvoice : InvoiceDocument<ReturnedPurchaseInvoiceItem>
    {
        public int PurchaseInvoiceId { get; set; }
    }

    public class ReturnedPurchaseInvoiceItem : InvoiceItem
    {
        public int ReturnedPurchaseInvoiceId { get; set; }
    }
}
