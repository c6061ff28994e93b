/*
 * Exposes AsbisarType settings using only the inherited ApiBaseBusinessController actions; the
 * constructor stores the injected IAsbisarTypeService in ser.
 */
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment.UPVCSettings;
using Core.Enum.Table;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment.UPVCSettings
{
    public class AsbisarTypeController : ApiBaseBusinessController<AsbisarType, AsbisarTypeViewModel, IAsbisarTypeService>
    {
        public AsbisarTypeController(IAsbisarTypeService service)
        {
            this.ser = service;
        }
    }
}
