/*
 * Exposes SecuritColor settings using only the inherited ApiBaseBusinessController actions; the
 * constructor stores the injected ISecuritColorService in ser for those actions.
 */
using ClientModel.EldalioSection.SecuritSegment.SecuritSettings;
using ClientService.EldalioSection.SecuritSegment.SecuritSettings;
using Model.EldalioSection.SecuritSegment.SecuritSettings;
using ClientServer.Middlewares;
using Core.Enum.Table;

namespace ClientServer.Controllers.EldalioSection.SecuritSegment.SecuritSettings
{
    public class SecuritColorController : ApiBaseBusinessController<SecuritColor, SecuritColorViewModel, ISecuritColorService>
    {
        public SecuritColorController(ISecuritColorService service)
        {
            this.ser = service;
        }
    }
}
