/*
 * Serves product units entirely through the shared business controller, with the injected unit
 * service stored for its inherited actions.
 */
using ClientModel.ProductSection;
using ClientService.ProductSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Model.ProductSection;

namespace ClientServer.Controllers.ProductSection
{
    public class UnitController : ApiBaseBusinessController<Unit, UnitViewModel, IUnitService>
    {
        public UnitController(IUnitService service)
        {
            ser = service;
        }
    }
}
