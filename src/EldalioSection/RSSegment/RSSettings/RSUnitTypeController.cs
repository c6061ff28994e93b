/*
 * Connects the RS unit type entity and view model to the generic base controller. Every endpoint
 * is inherited and calls the service stored in ser.
 */
using ClientModel.EldalioSection.RSSegment.RSSettings;
using ClientService.EldalioSection.RSSegment.RSSettings;

namespace ClientServer.Controllers.EldalioSection.RSSegment.RSSettings
{
    public class RSUnitTypeController : ApiBaseBusinessController<Model.EldalioSection.RSSegment.RSSettings.RSUnitType, RSUnitTypeViewModel, IRSUnitTypeService>
    {
        public RSUnitTypeController(IRSUnitTypeService service)
        {
            ser = service;
        }
    }
}
