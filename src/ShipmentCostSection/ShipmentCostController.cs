/*
 * Exposes ShipmentCost through the inherited generic business controller; the constructor only
 * stores the injected service in the inherited ser field.
 */
using ClientModel.ShipmentSection;
using ClientService.ShipmentCostSection;
using Model.ShipmentSection;

namespace ClientServer.Controllers.ShipmentCostSection
{
    public class ShipmentCostController : ApiBaseBusinessController<ShipmentCost, ShipmentCostViewModel, IShipmentCostService>
    {
        public ShipmentCostController(IShipmentCostService service)
        {
            ser = service;
        }
    }
}
