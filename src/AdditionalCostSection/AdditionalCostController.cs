/*
 * Exposes AdditionalCost through the inherited generic business controller; the constructor only
 * stores the injected service in the inherited ser field.
 */
using ClientModel.ShipmentSection;
using ClientService.AdditionalCostSection;
using Model.ShipmentSection;

namespace ClientServer.Controllers.AdditionalCostSection
{
    public class AdditionalCostController : ApiBaseBusinessController<AdditionalCost, AdditionalCostViewModel, IAdditionalCostService>
    {
        public AdditionalCostController(IAdditionalCostService service)
        {
            ser = service;
        }
    }
}
