using AutoMapper;
using ClientModel.StockTransactionSection;
using Model;
using Model.StockTransactionSection;

namespace ClientService.StockTransactionSection
{
    public interface IPurchaseInvoiceService { }

    public class PurchaseInvoiceService : IPurchaseInvoiceService { }

    public interface IStockDocumentClassificationService : IBaseBusinessService<StockDocumentClassification, StockDocumentClassificationViewModel> { }

    public class StockDocumentClassificationService : BaseBusinessService<StockDocumentClassification, StockDocumentClassificationViewModel>, IStockDocumentClassificationService
    {
        public StockDocumentClassificationService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IReturnedPurchaseInvoiceService { }

    public class ReturnedPurchaseInvoiceService : IReturnedPurchaseInvoiceService { }

    public interface ISalesBillService { }

    public class SalesBillService : ISalesBillService { }

    public interface IReturnedSalesBillService { }

    public class ReturnedSalesBillService : IReturnedSalesBillService { }
}
