/*
 * Sales bill shapes: a bill naming customer and seller, a returned bill naming its SalesBillId,
 * their item types, and searches. All of them are built on the models from the Invoice namespace.
 */
using ClientModel.StockTransactionSection.Invoice;

namespace ClientModel.StockTransactionSection.Sales
{
    public class SalesBillViewModel : InvoiceViewModel<SalesBillItemViewModel>
    {
        public int CustomerId { get; set; }
        public int SellerId { get; set; }
    }

    public class SalesBillItemViewModel : InvoiceItemViewModel { }

    public class ReturnedSalesBillViewModel : InvoiceViewModel<ReturnedSalesBillItemViewModel>
    {
        public int SalesBillId { get; set; }
    }

    public class ReturnedSalesBillItemViewModel : InvoiceItemViewModel { }

    /// <summary>Bills of the customer and seller (returns: of their bills).</summary>
    public class SalesBillSearchModel : StockDocumentSearchModel
    {
        public int? CustomerId { get; set; }
        public int? SellerId { get; set; }
    }

    /// <summary>
    /// Adds nothing to SalesBillSearchModel, so returns search by the same fields.
    /// </summary>
    public class ReturnedSalesBillSearchModel : SalesBillSearchModel { }
}
