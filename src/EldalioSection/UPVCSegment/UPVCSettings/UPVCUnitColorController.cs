/*
 * Exposes UPVCUnitColor settings using only the inherited ApiBaseBusinessController actions; the
 * constructor stores the injected IUPVCUnitColorService in ser for them.
 */
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment.UPVCSettings;
using Core.Enum.Table;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment.UPVCSettings
{
    public class UPVCUnitColorController : ApiBaseBusinessController<UPVCUnitColor, UPVCUnitColorViewModel, IUPVCUnitColorService>
    {
        public UPVCUnitColorController(IUPVCUnitColorService service)
        {
            this.ser = service;
        }
    }
}
