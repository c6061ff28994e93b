/*
 * Serves Securit price lists through the inherited base actions, a permission-gated search and a
 * lookup by term. Both added actions pass the caller's ClientId and ClientUserId to
 * ISecuritPriceListService and map a null result to 400.
 */
using ClientModel.EldalioSection.SecuritSegment.PriceList;
using ClientService.EldalioSection.SecuritSegment;
using Model.EldalioSection.SecuritSegment.PriceList;
using ClientServer.Middlewares;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.EldalioSection.SecuritSegment
{
    public class SecuritPriceListController : ApiBaseBusinessController<SecuritPriceList, SecuritPriceListViewModel, ISecuritPriceListService>
    {
        public SecuritPriceListController(ISecuritPriceListService service)
        {
            this.ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(SecuritPriceListSearchModel model)
        {
            return await ser.Search(model, ClientId, ClientUserId) is var s && s == null ? BadRequest() : Ok(s);
        }

        /// <summary>
        /// Unlike Search, this action has no Authorization attribute. The term and includeIds query
        /// strings go to SearchByTrem unchanged.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> SearchByTerm(string term, string includeIds)
        {
            return await ser.SearchByTrem(term, includeIds, ClientId, ClientUserId) is var model && model == null ? BadRequest() : Ok(model);
        }
    }
}
