/*
 * Binds the RS upload type entity and view model to the generic base controller without adding any
 * actions. Endpoints are inherited and use the service assigned to ser.
 */
using ClientModel.EldalioSection.RSSegment.RSSettings;
using ClientService.EldalioSection.RSSegment.RSSettings;

namespace ClientServer.Controllers.EldalioSection.RSSegment.RSSettings
{
    public class RSUploadTypeController : ApiBaseBusinessController<Model.EldalioSection.RSSegment.RSSettings.RSUploadType, RSUploadTypeViewModel, IRSUploadTypeService>
    {
        public RSUploadTypeController(IRSUploadTypeService service)
        {
            ser = service;
        }
    }
}
