/*
 * Exposes AccessoriesStairs settings using only the inherited ApiBaseBusinessController actions;
 * the constructor stores the injected IAccessoriesStairsService in ser for those actions to use.
 */
using ClientModel.EldalioSection.SecuritSegment.SecuritSettings;
using ClientService.EldalioSection.SecuritSegment.SecuritSettings;
using Model.EldalioSection.SecuritSegment.SecuritSettings;
using ClientServer.Middlewares;
using Core.Enum.Table;

namespace ClientServer.Controllers.EldalioSection.SecuritSegment.SecuritSettings
{
    public class AccessoriesStairsController : ApiBaseBusinessController<AccessoriesStairs, AccessoriesStairsViewModel, IAccessoriesStairsService>
    {
        public AccessoriesStairsController(IAccessoriesStairsService service)
        {
            this.ser = service;
        }
    }
}
