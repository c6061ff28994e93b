/*
 * Binds the Securit glass type entity and its view model to the generic base controller without
 * adding any actions. Every endpoint is inherited, and each calls the service that the constructor
 * stores in ser.
 */
using ClientModel.EldalioSection.SecuritSegment.SecuritSettings;
using ClientService.EldalioSection.SecuritSegment.SecuritSettings;

namespace ClientServer.Controllers.EldalioSection.SecuritSegment.SecuritSettings
{
    public class SecuritGlassTypeController : ApiBaseBusinessController<Model.EldalioSection.SecuritSegment.SecuritSettings.SecuritGlassType, SecuritGlassTypeViewModel, ISecuritGlassTypeService>
    {
        public SecuritGlassTypeController(ISecuritGlassTypeService service)
        {
            ser = service;
        }
    }
}
