/*
 * Exposes supplier bank checks through the inherited business controller and adds a search action.
 * The injected service is stored in the inherited ser. Search forwards the posted criteria with
 * the token's client and user ids and maps a null result to 400.
 */
using ClientModel.SupplierSection;
using ClientServer.Middlewares;
using ClientService.SupplierSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.SupplierSection
{
    public class SupplierBankCheckController : ApiBaseBusinessController<Model.SupplierSection.SupplierBankCheck, SupplierBankCheckViewModel, ISupplierBankCheckService>
    {
        #region Constructor

        public SupplierBankCheckController(ISupplierBankCheckService service)
        {
            ser = service;
        }

        #endregion

        // POST: api/supplierBankCheck/search
        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(SupplierBankCheckSearchModel model)
        {
            var result = await ser.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }
    }
}
