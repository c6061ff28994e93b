/*
 * Exposes ProductCategory through the generic business controller and replaces only its Edit
 * action, so the update call also passes a fixed string to the service.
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
    public class ProductCategoryController : ApiBaseBusinessController<ProductCategory, ProductCategoryViewModel, IProductCategoryService>
    {
        public ProductCategoryController(IProductCategoryService service)
        {
            ser = service;
        }
        [HttpPut]
        [Authorization(PermissionTypeEnum.Update)]
        public override async Task<IActionResult> Edit(ProductCategoryViewModel model)
        {
            // The override restates the HttpPut verb and Update permission, and adds the string
            // argument to the service call; a null result becomes 400 Bad Request, otherwise the
            // edited model returns with 200.
            var ma = await ser.Edit(model, ClientId, ClientUserId, "FN_ProductCategoryChild");
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }
    }
}
