/*
 * Binds the handler unit entity and view model to the generic base controller without adding any
 * actions. Every endpoint, and the ser field it uses, comes from the base class.
 */
using ClientModel.EldalioSection.HandlerSegment.HandlerSettings;
using ClientService.EldalioSection.HandlerSegment.HandlerSettings;

namespace ClientServer.Controllers.EldalioSection.HandlerSegment.HandlerSettings
{
    public class HandlerUnitController : ApiBaseBusinessController<Model.EldalioSection.HandlerSegment.HandlerSettings.HandlerUnit, HandlerUnitViewModel, IHandlerUnitService>
    {
        public HandlerUnitController(IHandlerUnitService service)
        {
            ser = service;
        }
    }
}
