namespace Model.StockTransactionSection.Sales
{
    public class SalesBill { }

    public class SalesBillItem { }

    public class ReturnedSalesBill { }

    public class ReturnedSalesBillItem { }
}
