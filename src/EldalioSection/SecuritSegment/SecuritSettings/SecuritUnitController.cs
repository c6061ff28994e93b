/*
 * Binds the Securit unit entity and view model to the generic base controller with no actions of
 * its own. Every inherited endpoint works through the service kept in ser.
 */
using ClientModel.EldalioSection.SecuritSegment.SecuritSettings;
using ClientService.EldalioSection.SecuritSegment.SecuritSettings;

namespace ClientServer.Controllers.EldalioSection.SecuritSegment.SecuritSettings
{
    public class SecuritUnitController : ApiBaseBusinessController<Model.EldalioSection.SecuritSegment.SecuritSettings.SecuritUnit, SecuritUnitViewModel, ISecuritUnitService>
    {
        public SecuritUnitController(ISecuritUnitService service)
        {
            ser = service;
        }
    }
}
