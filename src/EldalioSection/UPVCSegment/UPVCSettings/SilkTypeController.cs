/*
 * Exposes SilkType settings using only the inherited ApiBaseBusinessController actions; the
 * constructor stores the injected ISilkTypeService in ser.
 */
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment.UPVCSettings;
using Core.Enum.Table;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment.UPVCSettings
{
    public class SilkTypeController : ApiBaseBusinessController<SilkType, SilkTypeViewModel, ISilkTypeService>
    {
        public SilkTypeController(ISilkTypeService service)
        {
            this.ser = service;
        }
    }
}
