/*
 * Connects the RS unit entity and view model to the generic base controller. Every endpoint runs
 * through the inherited ser field set here.
 */
using ClientModel.EldalioSection.RSSegment.RSSettings;
using ClientService.EldalioSection.RSSegment.RSSettings;

namespace ClientServer.Controllers.EldalioSection.RSSegment.RSSettings
{
    public class RSUnitController : ApiBaseBusinessController<Model.EldalioSection.RSSegment.RSSettings.RSUnit, RSUnitViewModel, IRSUnitService>
    {
        public RSUnitController(IRSUnitService service)
        {
            ser = service;
        }
    }
}
