using Core.Model;

namespace ClientModel.StockTransactionSection.Invoice
{
    public class InvoiceViewModel<TItem> : BaseViewModel
    {
        public DateOnly Date { get; set; }
        public int ClientStockId { get; set; }
        public int ClientBranchId { get; set; }
        public List<TItem> Items { get; set; }
        public decimal Total { get; set; }
    }

    public class InvoiceItemViewModel
    {
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
    }

    public class PurchaseInvoiceViewModel : InvoiceViewModel<PurchaseInvoiceItemViewModel>
    {
        public int SupplierId { get; set; }
    }

    public class PurchaseInvoiceItemViewModel : InvoiceItemViewModel { }

    public class ReturnedPurchaseInvoiceViewModel : InvoiceViewModel<ReturnedPurchaseInvoiceItemViewModel>
    {
        public int PurchaseInvoiceId { get; set; }
    }

    public class ReturnedPurchaseInvoiceItemViewModel : InvoiceItemViewModel { }

    /// <summary>Documents whose date lies in the range, with the code; null filters nothing.</summary>
    public class InvoiceSearchModel : BaseSearchModel
    {
        public DateOnly? FromDate { get; set; }
        public DateOnly? ToDate { get; set; }
        public int? Code { get; set; }
    }

    /// <summary>Invoices of the supplier (returns: of its invoices).</summary>
    public class PurchaseInvoiceSearchModel : InvoiceSearchModel
    {
        public int? SupplierId { get; set; }
    }

    public class ReturnedPurchaseInvoiceSearchModel : PurchaseInvoiceSearchModel { }
}
