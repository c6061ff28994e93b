/*
 * HTTP endpoints for purchase invoices. Each action forwards to IPurchaseInvoiceService with the
 * caller's ClientId and ClientUserId from the token, and each is tagged with the permission value
 * it needs. The service signals failure with null, or with false for Delete, which becomes 400 Bad
 * Request; success becomes 200 with the data. Report is the only action that returns a file: the
 * service produces a path, and the base class's DownloadFileURL streams it back. RebuildStockLog
 * starts a rebuild and does not check any result.
 */
using ClientModel.StockTransactionSection.Invoice;
using ClientServer.Middlewares;
using ClientService.StockTransactionSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class PurchaseInvoiceController : ApiBaseController
    {
        #region Fields

        private readonly IPurchaseInvoiceService ser;

        #endregion

        #region Constructor

        public PurchaseInvoiceController(IPurchaseInvoiceService service)
        {
            ser = service;
        }

        #endregion

        #region Methods

        // POST: api/purchaseInvoice/search
        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(PurchaseInvoiceSearchModel model)
        {
            var result = await ser.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }

        // GET: api/purchaseInvoice/report/{id}
        [HttpGet]
        [Authorization(PermissionTypeEnum.ExportReport)]
        [Route("{id}")]
        public async Task<IActionResult> Report(int id)
        {
            var result = await ser.ExportReport(id, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            // The service returns a file path. If that path is missing on disk, the response is
            // 404 from DownloadFileURL rather than 400.
            var actionResult = await DownloadFileURL(result);
            return actionResult;
        }

        // GET: api/purchaseInvoice/getbyid/{id}
        [HttpGet]
        [ActionName("getbyid")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.ShowDetails)]
        public async Task<IActionResult> GetById(int id)
        {
            var data = await ser.GetById(id, ClientId, ClientUserId);

            if (data == null)
                return BadRequest();
            else
                return Ok(data);
        }

        // POST: api/purchaseInvoice/insert
        [HttpPost]
        [ActionName("insert")]
        [Authorization(PermissionTypeEnum.Add)]
        public virtual async Task<IActionResult> Insert(PurchaseInvoiceViewModel model)
        {
            var result = await ser.Insert(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();
            else
                return Ok(result);
        }

        // PUT: api/purchaseInvoice/edit
        [HttpPut]
        [ActionName("edit")]
        [Authorization(PermissionTypeEnum.Edit)]
        public virtual async Task<IActionResult> Edit(PurchaseInvoiceViewModel model)
        {
            var result = await ser.Edit(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();
            else
                return Ok(result);
        }

        // DELETE: api/purchaseInvoice/delete/{id}
        [HttpDelete]
        [ActionName("delete")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Delete)]
        public virtual async Task<IActionResult> Delete(int id)
        {
            // Here the failure signal is false, not null; success returns 200 with no body.
            var result = await ser.Delete(id, ClientId, ClientUserId);
            if (!result)
                return BadRequest();
            else
                return Ok();
        }

        // GET: api/purchaseInvoice/RebuildStockLog
        [HttpGet]
        [Authorization(PermissionTypeEnum.RebuildStockLog)]
        public async Task<IActionResult> RebuildStockLog()
        {
            // Returns 200 once the awaited rebuild finishes; an exception from the service is not
            // caught here.
            await ser.RebuildLog(ClientId, ClientUserId);
            return Ok();
        }

        #endregion
    }
}
