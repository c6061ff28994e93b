/*
 * Exposes AssayStatus records over HTTP using only the actions inherited from
 * ApiBaseBusinessController; the constructor's one job is to store the injected service in ser,
 * which those actions call.
 */
using ClientModel.EldalioSection;
using ClientServer.Middlewares;
using ClientService.EldalioSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Model.EldalioSection;

namespace ClientServer.Controllers.EldalioSection
{
    public class AssayStatusController : ApiBaseBusinessController<AssayStatus, AssayStatusViewModel, IAssayStatusService>
    {
        public AssayStatusController(IAssayStatusService service)
        {
            this.ser = service;
        }
    }
}
