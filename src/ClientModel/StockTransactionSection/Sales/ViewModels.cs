namespace ClientModel.StockTransactionSection.Sales
{
    public class SalesBillViewModel { }

    public class SalesBillItemViewModel { }

    public class ReturnedSalesBillViewModel { }

    public class ReturnedSalesBillItemViewModel { }
}
