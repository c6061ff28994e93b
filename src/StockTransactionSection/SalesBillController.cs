/*
 * Handles sales bills with its own action set rather than the generic business controller: search,
 * read, insert, edit, delete, three report downloads and a stock-log rebuild. Each action passes
 * the inherited ClientId and ClientUserId to the service held in ser. Each report variant needs
 * its own permission and uses a different export method. A null export gives 400, and any other
 * result goes through DownloadFileURL. Delete uses a bool, where false gives 400, and
 * RebuildStockLog checks nothing.
 */
using AutoMapper;
using ClientModel.StockTransactionSection.Sales;
using ClientService.StockTransactionSection;
using Core.Enum.Table;
using ClientServer.Middlewares;
using Core.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Model.StockTransactionSection.Sales;
using System.Threading.Tasks;
using System.Transactions;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class SalesBillController : ApiBaseController
    {
        /// <summary>
        /// Declared here because this class derives from ApiBaseController, which does not provide
        /// the ser field used by the generic controllers.
        /// </summary>
        private readonly ISalesBillService ser;
        public SalesBillController(ISalesBillService service)
        {
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(SalesBillSearchModel model)
        {
            var ma = await ser.Search(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Report)]
        public async Task<IActionResult> Report(int id)
        {
            // The standard report. A null file means nothing could be exported and gives 400
            // before DownloadFileURL is called.
            var file = await ser.ExportReport(id, ClientId, ClientUserId);
            if (file == null)
                return BadRequest();
            return await DownloadFileURL(file);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.A5InvoicePrint)]
        public async Task<IActionResult> A5Report(int id)
        {
            // Same flow as Report, but ExportA5Report builds the A5 layout, and access needs the
            // A5InvoicePrint permission instead of Report.
            var file = await ser.ExportA5Report(id, ClientId, ClientUserId);
            if (file == null)
                return BadRequest();
            return await DownloadFileURL(file);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.ReceiptInvoicePrint)]
        public async Task<IActionResult> ReceiptReport(int id)
        {
            // Same flow again with the receipt layout, gated by ReceiptInvoicePrint, so a user can
            // be allowed one print format and denied the others.
            var file = await ser.ExportReceiptReport(id, ClientId, ClientUserId);
            if (file == null)
                return BadRequest();
            return await DownloadFileURL(file);
        }

        [HttpGet]
        [ActionName("getbyid")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> GetById(int id)
        {
            // A null from GetById gives 400 rather than 404.
            var ma = await ser.GetById(id, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpPost]
        [ActionName("insert")]
        [Authorization(PermissionTypeEnum.Insert)]
        public virtual async Task<IActionResult> Insert(SalesBillViewModel model)
        {
            // Unlike Edit, Insert does no ModelState check of its own before calling the service.
            // A null result gives 400.
            var ma = await ser.Insert(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpPut]
        [ActionName("edit")]
        [Authorization(PermissionTypeEnum.Update)]
        public virtual async Task<IActionResult> Edit(SalesBillViewModel model)
        {
            // In this file, only Edit checks ModelState. An invalid model returns 400 with the
            // validation errors in the body, and the service is never called.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var ma = await ser.Edit(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpDelete]
        [ActionName("delete")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Delete)]
        public virtual async Task<IActionResult> Delete(int id)
        {
            // Delete reports success as a bool. On true the response is an empty 200.
            var result = await ser.Delete(id, ClientId, ClientUserId);
            if (!result)
                return BadRequest();
            return Ok();
        }

        [HttpGet]
        [Authorization(PermissionTypeEnum.RebuildLog)]
        public async Task<IActionResult> RebuildStockLog()
        {
            // The response is 200 once RebuildLog completes, and no result is checked.
            await ser.RebuildLog(ClientId, ClientUserId);
            return Ok();
        }


    }
}
