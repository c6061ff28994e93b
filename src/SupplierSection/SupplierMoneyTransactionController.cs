/*
 * Supplier money transaction endpoints on the inherited business controller, plus search and a
 * per-supplier statistics read. Search goes to the injected transaction service. Statistics goes
 * to the same statistics helper that SupplierController uses, so both controllers report balances
 * from one source. The token's client and user ids go with every call, and a null result becomes
 * 400.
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
    public class SupplierMoneyTransactionController : ApiBaseBusinessController<Model.SupplierSection.SupplierMoneyTransaction, SupplierMoneyTransactionViewModel, ISupplierMoneyTransactionService>
    {
        #region fields

        /// <summary>
        /// Statistics helper shared in type with SupplierController; only its GetById is used here.
        /// </summary>
        private readonly ISuppliersStatisticsHelper statisticsHelper;

        #endregion

        #region Constructor

        public SupplierMoneyTransactionController(ISupplierMoneyTransactionService service,
            ISuppliersStatisticsHelper suppliersStatisticsHelper)
        {
            ser = service;
            statisticsHelper = suppliersStatisticsHelper;
        }

        #endregion

        #region Methods

        // POST: api/supplierMoneytransaction/search
        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(SupplierMoneyTransactionsSearchModel model)
        {
            var result = await ser.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }

        //GET: api/supplierMoneytransaction/statistics/{supplierId}
        [HttpGet]
        [Route("{supplierId}")]
        [Authorization(PermissionTypeEnum.ViewBalance)]
        public async Task<IActionResult> Statistics(int supplierId)
        {
            // For example, GET supplierMoneytransaction/statistics/9 reads supplier 9's
            // statistics; a null result becomes 400.
            var statistics = await statisticsHelper.GetById(supplierId, ClientId, ClientUserId);
            if (statistics == null)
                return BadRequest();

            return Ok(statistics);
        }

        #endregion
    }
}
