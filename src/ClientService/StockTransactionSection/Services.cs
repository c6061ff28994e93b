using AutoMapper;
using ClientModel.StockTransactionSection;
using Model;
using Model.StockTransactionSection;

namespace ClientService.StockTransactionSection
{
    public interface IOrderRequestService : IBaseBusinessService<OrderRequest, OrderRequestViewModel> { }

    public class OrderRequestService : BaseBusinessService<OrderRequest, OrderRequestViewModel>, IOrderRequestService
    {
        public OrderRequestService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IStockDocumentClassificationService : IBaseBusinessService<StockDocumentClassification, StockDocumentClassificationViewModel> { }

    public class StockDocumentClassificationService : BaseBusinessService<StockDocumentClassification, StockDocumentClassificationViewModel>, IStockDocumentClassificationService
    {
        public StockDocumentClassificationService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IStockIncomingService : IBaseBusinessService<StockIncoming, StockIncomingViewModel> { }

    public class StockIncomingService : BaseBusinessService<StockIncoming, StockIncomingViewModel>, IStockIncomingService
    {
        public StockIncomingService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IStockOutcomingService : IBaseBusinessService<StockOutcoming, StockOutcomingViewModel> { }

    public class StockOutcomingService : BaseBusinessService<StockOutcoming, StockOutcomingViewModel>, IStockOutcomingService
    {
        public StockOutcomingService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IStockTransferService : IBaseBusinessService<StockTransfer, StockTransferViewModel> { }

    public class StockTransferService : BaseBusinessService<StockTransfer, StockTransferViewModel>, IStockTransferService
    {
        public StockTransferService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
