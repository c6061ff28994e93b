/*
 * Serves stock reports from two injected helpers rather than an entity service. The statistics
 * helper handles recalculating stock balances and the actual-stock search. The log helper handles
 * the transaction-log search. Every action passes the inherited ClientId and ClientUserId, and a
 * null result becomes 400 Bad Request.
 */
using AutoMapper;
using ClientModel.StockTransactionSection;
using ClientServer.Middlewares;
using ClientService.StockTransactionSection.Helper;
using Core.Enum.Table;
using Core.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Model.StockTransactionSection;
using Wangkanai.Detection.Services;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class StockTransactionReportController : ApiBaseController
    {
        /// <summary>
        /// Set once by the constructor and only read afterwards. The statistics helper serves two
        /// actions, and the log helper serves one.
        /// </summary>
        private IStockTransactionStatisticsHelper _statisticsHelper;
        private IStockTransactionLogHelper _logHelper;

        public StockTransactionReportController(
            IStockTransactionStatisticsHelper statisticsHelper,
            IStockTransactionLogHelper logHelper)
        {
            _statisticsHelper = statisticsHelper;
            _logHelper = logHelper;
        }

        [HttpGet]
        [Authorization(PermissionTypeEnum.RebuildStockBalance)]
        public async Task<IActionResult> RecalculateStockBalance()
        {
            // A GET that triggers a recalculation, gated by the RebuildStockBalance permission
            // rather than Search. Its result is returned with 200.
            var ma = await _statisticsHelper.Recalculate(ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> ActualStockProduct(StockTransactionReportSearchModel model)
        {
            // Both search actions accept the same StockTransactionReportSearchModel. This one
            // sends it to the statistics helper for current stock per product.
            var result = await _statisticsHelper.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();
            return Ok(result);
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> StockTransactionLog(StockTransactionReportSearchModel model)
        {
            // The same model goes to the log helper here, so one filter shape serves both reports.
            var result = await _logHelper.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();
            return Ok(result);
        }

    }

}
