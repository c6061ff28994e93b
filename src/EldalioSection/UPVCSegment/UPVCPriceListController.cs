/*
 * Serves UPVC price lists through the inherited base actions, a permission-gated search and a
 * lookup by term. Both added actions pass the caller's ClientId and ClientUserId to
 * IUPVCPriceListService and map a null result to 400.
 */
using ClientModel.EldalioSection.UPVCSegment.PriceList;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Model.EldalioSection.UPVCSegment.PriceList;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment
{
    public class UPVCPriceListController : ApiBaseBusinessController<UPVCPriceList, UPVCPriceListViewModel, IUPVCPriceListService>
    {
        public UPVCPriceListController(IUPVCPriceListService service)
        {
            this.ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(UPVCPriceListSearchModel model)
        {
            return await ser.Search(model, ClientId, ClientUserId) is var s && s == null ? BadRequest() : Ok(s);
        }

        /// <summary>
        /// Unlike Search, this action has no Authorization attribute. The term and includeIds
        /// values go to SearchByTrem unchanged.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> SearchByTerm(string term, string includeIds)
        {
            return await ser.SearchByTrem(term, includeIds, ClientId, ClientUserId) is var model && model == null ? BadRequest() : Ok(model);
        }
    }
}
