/*
 * Supplier endpoints built on the inherited business controller. Two collaborators serve them: the
 * supplier service in ser handles search and term lookup, and the statistics helper handles
 * balance search, the balance report and statistics refresh. Every call carries the token's
 * ClientId and ClientUserId, and a null result becomes 400. Report turns the helper's output path
 * into a file download through the base class.
 */
using ClientModel.SupplierSection;
using ClientServer.Middlewares;
using ClientService.SupplierSection;
using ClientService.SupplierSection.Helper;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.SupplierSection
{
    public class SupplierController : ApiBaseBusinessController<Model.SupplierSection.Supplier, SupplierViewModel, ISupplierService>
    {
        /// <summary>
        /// Supplier balance and statistics helper, separate from the supplier service held in ser.
        /// </summary>
        private readonly ISuppliersStatisticsHelper statisticsHelper;

        #region Constructor

        public SupplierController(ISupplierService service,
            ISuppliersStatisticsHelper suppliersStatisticsHelper)
        {
            ser = service;
            statisticsHelper = suppliersStatisticsHelper;
        }

        #endregion

        #region Methods

        // POST: api/supplier/search
        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(SupplierSearchModel model)
        {
            var result = await ser.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }

        // GET: api/supplier/searchByTerm
        [HttpGet]
        public async Task<IActionResult> SearchByTerm(string term, string includeIds)
        {
            // No permission attribute is applied here, so only the base class's authentication
            // requirement holds. includeIds is passed through as raw text.
            var result = await ser.SearchByTrem(term, includeIds, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }

        //POST: api/supplier/suppliersStatisticsSearch
        [HttpPost]
        [Authorization(PermissionTypeEnum.ViewBalance)]
        public async Task<IActionResult> SuppliersStatisticsSearch(SupplierSearchModel model)
        {
            var result = await statisticsHelper.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }

        // GET: api/supplier/report/{ids?}
        [HttpGet]
        [Authorization(PermissionTypeEnum.ExportBalanceReport)]
        [Route("{ids?}")]
        public async Task<IActionResult> Report(string ids)
        {
            // ids is optional in the route; when omitted it binds as null and is passed that way.
            // The helper returns a file path, which is then downloaded.
            var result = await statisticsHelper.SupplierBalance(ids, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            var actionResult = await DownloadFileURL(result);
            return actionResult;
        }

        // GET: api/supplier/UpdateStatistics/{supplierId?}
        [HttpGet]
        [Authorization(PermissionTypeEnum.UpdateBalanceManuall)]
        [Route("{supplierId?}")]
        public async Task<IActionResult> UpdateStatistics(int? supplierId)
        {
            // Held as dynamic so the result of either Update overload fits one variable for the
            // null check.
            dynamic result = default;
            // Without a supplierId, e.g. GET supplier/UpdateStatistics, the overload that takes
            // only client and user ids runs. With one, e.g. .../UpdateStatistics/9, the overload
            // for supplier 9 runs.
            if (!supplierId.HasValue)
                result = await statisticsHelper.Update(ClientId, ClientUserId);
            else
                result = await statisticsHelper.Update(supplierId.Value, ClientId, ClientUserId);

            if (result == null)
                return BadRequest();

            return Ok(result);
        }

        #endregion
    }
}
