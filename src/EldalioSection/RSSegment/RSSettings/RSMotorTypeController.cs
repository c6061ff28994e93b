/*
 * Binds the RS motor type entity and its view model to the generic base controller. All endpoints
 * come from the base class, which uses the injected service stored in ser.
 */
using ClientModel.EldalioSection.RSSegment.RSSettings;
using ClientService.EldalioSection.RSSegment.RSSettings;

namespace ClientServer.Controllers.EldalioSection.RSSegment.RSSettings
{
    public class RSMotorTypeController : ApiBaseBusinessController<Model.EldalioSection.RSSegment.RSSettings.RSMotorType, RSMotorTypeViewModel, IRSMotorTypeService>
    {
        public RSMotorTypeController(IRSMotorTypeService service)
        {
            ser = service;
        }
    }
}
