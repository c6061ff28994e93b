/*
 * Adds two actions for incoming stock documents to the generic business controller: a structured
 * search and a stock-log rebuild. Both pass the inherited ClientId and ClientUserId to the service
 * in ser.
 */
using AutoMapper;
using ClientModel.StockTransactionSection;
using ClientServer.Middlewares;
using ClientService.StockTransactionSection;
using Core.Enum.Table;
using Core.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Model.StockTransactionSection;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class StockIncomingController : ApiBaseBusinessController<StockIncoming, StockIncomingViewModel, IStockIncomingService>
    {
        public StockIncomingController(IStockIncomingService service)
        {
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(StockIncomingSearchModel model)
        {
            // The search model comes from the POST body, and a null result becomes 400.
            var ma = await ser.Search(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpGet]
        [Authorization(PermissionTypeEnum.RebuildLog)]
        public async Task<IActionResult> RebuildStockLog()
        {
            // The response is 200 once RebuildLog completes. No result is checked, and an
            // exception from it propagates.
            await ser.RebuildLog(ClientId, ClientUserId);
            return Ok();
        }


    }
}
