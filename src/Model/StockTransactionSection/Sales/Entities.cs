/*
 * Sales documents on the invoice base: a bill to a customer by a seller, and a returned bill
 * pointing at the bill it returns; each Total sums its items' quantity times unit price.
 */
using Model.StockTransactionSection.Invoice;

namespace Model.StockTransactionSection.Sales
{
    public class SalesBill : InvoiceDocument<SalesBillItem>
    {
        public int CustomerId { get; set; }
        public int SellerId { get; set; }
    }

    public class SalesBillItem : InvoiceItem
    {
        public int SalesBillId { get; set; }
    }

    public class ReturnedSalesBill : InvoiceDocument<ReturnedSalesBillItem>
    {
        public int SalesBillId { get; set; }
    }

    public class ReturnedSalesBillItem : InvoiceItem
    {
        public int ReturnedSalesBillId { get; set; }
    }
}
