/*
 * Binds the Securit unit type entity and view model to the generic base controller with no actions
 * of its own. Every endpoint is inherited and reaches the service kept in ser.
 */
using ClientModel.EldalioSection.SecuritSegment.SecuritSettings;
using ClientService.EldalioSection.SecuritSegment.SecuritSettings;

namespace ClientServer.Controllers.EldalioSection.SecuritSegment.SecuritSettings
{
    public class SecuritUnitTypeController : ApiBaseBusinessController<Model.EldalioSection.SecuritSegment.SecuritSettings.SecuritUnitType, SecuritUnitTypeViewModel, ISecuritUnitTypeService>
    {
        public SecuritUnitTypeController(ISecuritUnitTypeService service)
        {
            ser = service;
        }
    }
}
