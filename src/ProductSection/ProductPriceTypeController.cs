/*
 * Serves product price types entirely through the shared business controller, whose inherited
 * actions use the service given to the constructor.
 */
using ClientModel.ProductSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using ClientService.ProductSection;
using Model.ProductSection;

namespace ClientServer.Controllers.ProductSection
{
    public class ProductPriceTypeController : ApiBaseBusinessController<ProductPriceType, ProductPriceTypeViewModel,IProductPriceTypeService>
    {
        public ProductPriceTypeController(IProductPriceTypeService service)
        {
            ser = service;
        }
    }
}
