/*
 * Serves seller actions on top of the generic business controller: a structured search posted as a
 * body, and a term lookup read from the query string. Both pass the inherited ClientId and
 * ClientUserId to the seller service and turn a null result into 400 Bad Request.
 */
using AutoMapper;
using ClientModel.SellerSection;
using ClientServer.Middlewares;
using ClientService.SellerSection;
using Core.Enum.Table;
using Core.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Model.SellerSection;
using NLog;
using NLog.Fluent;
using System.Threading.Tasks;

namespace ClientServer.Controllers.SellerSection
{
    public class SellerController : ApiBaseBusinessController<Seller, SellerViewModel, ISellerService>
    {
        public SellerController(ISellerService service)
        {
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(SellerSearchModel model)
        {
            var ma = await ser.Search(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpGet]
        public async Task<IActionResult> SearchByTerm(string term, string includeIds)
        {
            // term and includeIds are handed to the service exactly as they arrive from the query
            // string, with no parsing or defaults applied here.
            var ma = await ser.SearchByTrem(term, includeIds, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }





    }
}
