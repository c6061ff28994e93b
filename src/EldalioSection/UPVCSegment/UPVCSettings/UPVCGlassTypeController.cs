/*
 * Exposes UPVCGlassType settings using only the inherited ApiBaseBusinessController actions; the
 * constructor stores the injected IUPVCGlassTypeService in ser for them.
 */
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment.UPVCSettings;
using Core.Enum.Table;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment.UPVCSettings
{
    public class UPVCGlassTypeController : ApiBaseBusinessController<UPVCGlassType, UPVCGlassTypeViewModel, IUPVCGlassTypeService>
    {
        public UPVCGlassTypeController(IUPVCGlassTypeService service)
        {
            this.ser = service;
        }
    }
}
