/*
 * Stock document shapes: a generic document with a date, a stock and typed Items underlies
 * incoming, outgoing, transfer and order request documents. Each document pairs with an item type
 * that adds nothing to ProductId and Quantity. Balance and log rows give a quantity per stock and
 * product, and the search models share one set of date, stock and code filters.
 */
using Core.Model;

namespace ClientModel.StockTransactionSection
{
    /// <summary>
    /// The type argument picks the item class, so each document gets a strongly typed Items list;
    /// the invoice models build on this class too.
    /// </summary>
    public class StockDocumentViewModel<TItem> : BaseViewModel
    {
        public DateOnly Date { get; set; }
        public int ClientStockId { get; set; }
        public List<TItem> Items { get; set; }
    }

    public class StockItemViewModel
    {
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
    }

    public class StockIncomingViewModel : StockDocumentViewModel<StockIncomingItemViewModel>
    {
        /// <summary>
        /// Incoming and outgoing documents each carry a StockDocumentClassificationId.
        /// </summary>
        public int StockDocumentClassificationId { get; set; }
    }

    public class StockIncomingItemViewModel : StockItemViewModel { }

    public class StockOutcomingViewModel : StockDocumentViewModel<StockOutcomingItemViewModel>
    {
        public int StockDocumentClassificationId { get; set; }
    }

    public class StockOutcomingItemViewModel : StockItemViewModel { }

    public class StockTransferViewModel : StockDocumentViewModel<StockTransferItemViewModel>
    {
        /// <summary>
        /// Adds a second stock id beside the inherited ClientStockId.
        /// </summary>
        public int ToClientStockId { get; set; }
    }

    public class StockTransferItemViewModel : StockItemViewModel { }

    public class StockDocumentClassificationViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class OrderRequestViewModel : StockDocumentViewModel<OrderRequestItemViewModel> { }

    public class OrderRequestItemViewModel : StockItemViewModel { }

    public class StockBalanceViewModel
    {
        public int ClientStockId { get; set; }
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
    }

    /// <summary>
    /// Inherits stock, product and quantity from the balance row and adds its own Id, a Date, and
    /// the DocumentType and DocumentId it names.
    /// </summary>
    public class StockTransactionLogViewModel : StockBalanceViewModel
    {
        public int Id { get; set; }
        public DateOnly Date { get; set; }
        public string DocumentType { get; set; }
        public int DocumentId { get; set; }
    }

    /// <summary>Documents whose date lies in the range, that name the stock, with the code; null filters nothing.</summary>
    public class StockDocumentSearchModel : BaseSearchModel
    {
        public DateOnly? FromDate { get; set; }
        public DateOnly? ToDate { get; set; }
        public int? ClientStockId { get; set; }
        public int? Code { get; set; }
    }

    /// <summary>
    /// These four searches add nothing to StockDocumentSearchModel.
    /// </summary>
    public class StockIncomingSearchModel : StockDocumentSearchModel { }

    public class StockOutcomingSearchModel : StockDocumentSearchModel { }

    public class StockTransferSearchModel : StockDocumentSearchModel { }

    public class OrderRequestSearchModel : StockDocumentSearchModel { }

    /// <summary>Balances and log rows of the stock and product (the log's also of the date range); null filters nothing.</summary>
    public class StockTransactionReportSearchModel : BaseSearchModel
    {
        public DateOnly? FromDate { get; set; }
        public DateOnly? ToDate { get; set; }
        public int? ClientStockId { get; set; }
        public int? ProductId { get; set; }
    }
}
