/*
 * Binds the RS remote type entity and its view model to the generic base controller. Its endpoints
 * come from the base class, which uses the service held in ser.
 */
using ClientModel.EldalioSection.RSSegment.RSSettings;
using ClientService.EldalioSection.RSSegment.RSSettings;

namespace ClientServer.Controllers.EldalioSection.RSSegment.RSSettings
{
    public class RSRemoteTypeController : ApiBaseBusinessController<Model.EldalioSection.RSSegment.RSSettings.RSRemoteType, RSRemoteTypeViewModel, IRSRemoteTypeService>
    {
        public RSRemoteTypeController(IRSRemoteTypeService service)
        {
            ser = service;
        }
    }
}
