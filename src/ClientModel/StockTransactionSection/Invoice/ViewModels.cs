/*
 * Invoice shapes: a generic invoice adds a branch and a Total to the stock document, and its item
 * adds a UnitPrice. Purchase invoices and their returns specialise both, and the return names its
 * PurchaseInvoiceId.
 */
namespace ClientModel.StockTransactionSection.Invoice
{
    /// <summary>
    /// TItem fixes the element type of the inherited Items list.
    /// </summary>
    public class InvoiceViewModel<TItem> : StockDocumentViewModel<TItem>
    {
        public int ClientBranchId { get; set; }
        public decimal Total { get; set; }
    }

    public class InvoiceItemViewModel : StockItemViewModel
    {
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

    /// <summary>Invoices of the supplier (returns: of its invoices).</summary>
    public class PurchaseInvoiceSearchModel : StockDocumentSearchModel
    {
        public int? SupplierId { get; set; }
    }

    /// <summary>
    /// Inherits SupplierId and every stock document filter without adding any.
    /// </summary>
    public class ReturnedPurchaseInvoiceSearchModel : PurchaseInvoiceSearchModel { }
}
