/*
 * Exposes Manufacturer through the inherited generic business controller; the constructor only
 * stores the injected service in the inherited ser field.
 */
using ClientService.ProductSection;
using ClientModel.ProductSection;
using Model.ProductSection;

namespace ClientServer.Controllers.ProductSection
{
    public class ManufacturerController : ApiBaseBusinessController<Manufacturer, ManufacturerViewModel, IManufacturerService>
    {
        public ManufacturerController(IManufacturerService service)
        {
            ser = service;
        }
    }
}
