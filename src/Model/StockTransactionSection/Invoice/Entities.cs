/*
 * Purchase documents: invoices from a supplier, and returns that point back at the invoice. Both
 * are stock documents of a branch whose items add a unit price.
 */
namespace Model.StockTransactionSection.Invoice
{
    /// <summary>A purchase or sales document: a stock document of a branch whose items have prices, and their total.</summary>
    public abstract class InvoiceDocument<TItem> : StockDocument<TItem> where TItem : InvoiceItem
    {
        public int ClientBranchId { get; set; }
        /// <summary>
        /// Summed from the items each time it is read: items of quantity 2 at 5.50 and 1 at 3 give
        /// 14, and an empty list gives 0.
        /// </summary>
        public decimal Total => Items.Sum(x => x.Quantity * x.UnitPrice);
    }

    public abstract class InvoiceItem : StockItem
    {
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
