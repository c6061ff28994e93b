/*
 * Serves product actions on top of the generic business controller: a structured search, a term
 * lookup, the last barcode of a category, and lock removal. Each action passes its inputs, plus
 * the inherited ClientId and ClientUserId, to the product service held in ser. Search,
 * SearchByTerm and RemoveLock turn a null or false result into 400 Bad Request. GetLastBarCode
 * returns whatever the service gives.
 */
using AutoMapper;
using ClientServer.Middlewares;
using ClientService.ProductSection;
using Core.Enum.Table;
using Core.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

using ClientModel.ProductSection;
using Model.ProductSection;

namespace ClientServer.Controllers.ProductSection
{
    public class ProductController : ApiBaseBusinessController<Product, ProductViewModel, IProductService>
    {
        public ProductController(IProductService service)
        {
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(ProductSearchModel model)
        {
            // The search model arrives in the POST body, and a null result from the service
            // becomes 400.
            var ma = await ser.Search(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpGet]
        public async Task<IActionResult> SearchByTerm(string term, int? productCategoryId, string includeIds, int? ClientStockId, bool? includePrices)
        {
            // Every argument comes from the query string, and absent ones stay null. includePrices
            // is the one value given a default: for ?term=ab alone, the service gets null
            // category, null includeIds, null stock and false.
            var ma = await ser.SearchByTrem(term, productCategoryId, includeIds, ClientStockId, includePrices ?? false, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpGet]
        [Route("~/Product/GetLastBarCode/{productCategoryId}")]
        [ActionName("GetLastBarCode")]
        [Authorization(PermissionTypeEnum.GetLastBarCode)]
        public async Task<IActionResult> GetLastBarCode(int productCategoryId)
        {
            // No null check here: the service result goes straight to Ok.
            var ma = await ser.GetLastBarCode(productCategoryId, ClientId, ClientUserId);
            return Ok(ma);
        }

        [HttpGet]
        [Route("{productId}")]
        [ActionName("RemoveLock")]
        [Authorization(PermissionTypeEnum.RemoveLock)]
        public virtual async Task<IActionResult> RemoveLock(int productId)
        {
            // The service reports the outcome as a bool. false becomes 400, and true is sent back
            // as the body of a 200.
            var result = await ser.RemoveLock(productId, ClientId, ClientUserId);
            if (!result)
                return BadRequest();
            return Ok(result);
        }



    }
}
