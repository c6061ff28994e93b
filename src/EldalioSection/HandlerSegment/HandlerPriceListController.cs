/*
 * Serves price lists over the generic base controller. It adds a search that takes a search model
 * and a term lookup whose values are bound from the request. Both actions pass the caller's
 * ClientId and ClientUserId to the service and answer 400 when it returns null.
 */
using ClientModel.EldalioSection.HandlerSegment.PriceList;
using ClientServer.Middlewares;
using ClientService.EldalioSection.HandlerSegment;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.EldalioSection.HandlerSegment
{
    public class HandlerPriceListController : ApiBaseBusinessController<Model.EldalioSection.HandlerSegment.PriceList.HandlerPriceList, HandlerPriceListViewModel, IHandlerPriceListService>
    {
        public HandlerPriceListController(IHandlerPriceListService service)
        {
            // The service is kept in the inherited ser field that every action calls.
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(HandlerPriceListSearchModel model)
        {
            var res = await ser.Search(model, ClientId, ClientUserId);
            if (res is null)
                return BadRequest();

            return Ok(res);
        }

        [HttpGet]
        public async Task<IActionResult> SearchByTerm(string term, string includeIds)
        {
            var res = await ser.SearchByTrem(term, includeIds, ClientId, ClientUserId);

            if (res is null)
                return BadRequest();

            return Ok(res);
        }
    }
}
