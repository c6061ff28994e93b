/*
 * Exposes order requests through the inherited business controller and adds a search action. The
 * injected service becomes the inherited ser. Search passes the posted criteria with the token's
 * client and user ids, and a null result becomes 400 Bad Request.
 */
using ClientModel.StockTransactionSection;
using ClientServer.Middlewares;
using ClientService.StockTransactionSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class OrderRequestController : ApiBaseBusinessController<Model.StockTransactionSection.OrderRequest, OrderRequestViewModel, IOrderRequestService>
    {
        #region Constructor

        public OrderRequestController(IOrderRequestService service)
        {
            ser = service;
        }

        #endregion

        // POST: api/orderRequest/search
        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(OrderRequestSearchModel model)
        {
            var result = await ser.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }
    }
}
