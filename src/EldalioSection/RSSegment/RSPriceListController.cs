/*
 * Serves RS price lists over the generic base controller, adding a model-based search and a term
 * lookup. Both actions send ClientId and ClientUserId to the service and return 400 on a null
 * result.
 */
using ClientModel.EldalioSection.RSSegment.PriceList;
using ClientServer.Middlewares;
using ClientService.EldalioSection.RSSegment;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.EldalioSection.RSSegment
{
    public class RSPriceListController : ApiBaseBusinessController<Model.EldalioSection.RSSegment.PriceList.RSPriceList, RSPriceListViewModel, IRSPriceListService>
    {
        public RSPriceListController(IRSPriceListService service)
        {
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(RSPriceListSearchModel model)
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
