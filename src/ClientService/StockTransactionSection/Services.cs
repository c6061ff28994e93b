/*
 * Stock document classifications are served entirely by the shared base business service, which
 * this class only hands the context and mapper.
 */
using AutoMapper;
using ClientModel.StockTransactionSection;
using Model;
using Model.StockTransactionSection;

namespace ClientService.StockTransactionSection
{
    public interface IStockDocumentClassificationService : IBaseBusinessService<StockDocumentClassification, StockDocumentClassificationViewModel> { }

    public class StockDocumentClassificationService : BaseBusinessService<StockDocumentClassification, StockDocumentClassificationViewModel>, IStockDocumentClassificationService
    {
        /// <summary>
        /// Adds nothing beyond passing its dependencies to the base.
        /// </summary>
        public StockDocumentClassificationService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
