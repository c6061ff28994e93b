namespace ClientModel.StockTransactionSection.Invoice
{
    public class PurchaseInvoiceViewModel { }

    public class PurchaseInvoiceItemViewModel { }

    public class ReturnedPurchaseInvoiceViewModel { }

    public class ReturnedPurchaseInvoiceItemViewModel { }
}
