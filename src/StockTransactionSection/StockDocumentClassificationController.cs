/*
 * Exposes StockDocumentClassification through the inherited generic business controller; the
 * constructor only stores the injected service in the inherited ser field, which the base actions
 * use.
 */
using ClientModel.StockTransactionSection;
using ClientService.StockTransactionSection;
using Model.StockTransactionSection;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class StockDocumentClassificationController : ApiBaseBusinessController<StockDocumentClassification, StockDocumentClassificationViewModel, IStockDocumentClassificationService>
    {
        public StockDocumentClassificationController(IStockDocumentClassificationService service)
        {
            ser = service;
        }
    }
}
