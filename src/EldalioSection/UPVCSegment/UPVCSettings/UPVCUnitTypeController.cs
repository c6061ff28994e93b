/*
 * Exposes UPVCUnitType settings using only the inherited ApiBaseBusinessController actions; the
 * constructor stores the injected IUPVCUnitTypeService in ser for them.
 */
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment.UPVCSettings;
using Core.Enum.Table;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment.UPVCSettings
{
    public class UPVCUnitTypeController : ApiBaseBusinessController<UPVCUnitType, UPVCUnitTypeViewModel, IUPVCUnitTypeService>
    {
        public UPVCUnitTypeController(IUPVCUnitTypeService service)
        {
            this.ser = service;
        }
    }
}
