/*
 * HTTP endpoints for returned purchase invoices, mirroring the purchase invoice controller. Each
 * action passes the token's ClientId and ClientUserId to IReturnedPurchaseInvoiceService, and each
 * is tagged with the permission value it needs. A null result, or false from Delete, becomes 400
 * Bad Request, and success becomes 200. CheckReturnedPurchaseInvoice looks up an original purchase
 * invoice by its code within a given branch. RebuildStockLog awaits a rebuild and then always
 * answers 200.
 */
using ClientModel.StockTransactionSection.Invoice;
using ClientServer.Middlewares;
using ClientService.StockTransactionSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class ReturnedPurchaseInvoiceController : ApiBaseController
    {
        #region Fields

        private readonly IReturnedPurchaseInvoiceService ser;

        #endregion

        #region Constructor

        public ReturnedPurchaseInvoiceController(IReturnedPurchaseInvoiceService service)
        {
            ser = service;
        }

        #endregion

        #region Methods

        // GET: api/returnedPurchaseInvoice/checkReturnedPurchaseInvoice/{purchaseInvoiceCode}/{clientBranchId}
        [HttpGet]
        [Route("{purchaseInvoiceCode}/{clientBranchId}")]
        [Authorization(PermissionTypeEnum.ShowDetails)]
        public async Task<IActionResult> CheckReturnedPurchaseInvoice(int purchaseInvoiceCode, int clientBranchId)
        {
            // The branch comes from the route, not from the ClientBranchId header; e.g.
            // .../checkReturnedPurchaseInvoice/120/3 checks invoice code 120 in branch 3.
            var response = await ser.CheckReturnedPurchaseInvoice(purchaseInvoiceCode, clientBranchId, ClientId, ClientUserId);
            if (response == null)
                return BadRequest();

            return Ok(response);
        }

        // GET: api/returnedPurchaseInvoice/getbyid/{id}
        [HttpGet]
        [ActionName("getbyid")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.ShowDetails)]
        public async Task<IActionResult> GetById(int id)
        {
            // Uses the same "{id}" route suffix as the other id-based actions, e.g.
            // returnedPurchaseInvoice/getbyid/8.
            var data = await ser.GetById(id, ClientId, ClientUserId);

            if (data == null)
                return BadRequest();
            else
                return Ok(data);
        }

        // POST: api/returnedPurchaseInvoice/insert
        [HttpPost]
        [ActionName("insert")]
        [Authorization(PermissionTypeEnum.Add)]
        public virtual async Task<IActionResult> Insert(ReturnedPurchaseInvoiceViewModel model)
        {
            var result = await ser.Insert(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();
            else
                return Ok(result);
        }

        // PUT: api/returnedPurchaseInvoice/edit
        [HttpPut]
        [ActionName("edit")]
        [Authorization(PermissionTypeEnum.Edit)]
        public virtual async Task<IActionResult> Edit(ReturnedPurchaseInvoiceViewModel model)
        {
            var result = await ser.Edit(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();
            else
                return Ok(result);
        }

        // POST: api/returnedPurchaseInvoice/search
        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(ReturnedPurchaseInvoiceSearchModel model)
        {
            var result = await ser.Search(model, ClientId, ClientUserId);
            if (result == null)
                return BadRequest();

            return Ok(result);
        }

        // DELETE: api/returnedPurchaseInvoice/delete/{id}
        [HttpDelete]
        [ActionName("delete")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Delete)]
        public virtual async Task<IActionResult> Delete(int id)
        {
            // Delete reports its outcome as a bool; false gives 400 and true gives an empty 200.
            var result = await ser.Delete(id, ClientId, ClientUserId);
            if (!result)
                return BadRequest();
            else
                return Ok();
        }

        // GET: api/returnedpurchaseInvoice/RebuildStockLog
        [HttpGet]
        [Authorization(PermissionTypeEnum.RebuildStockLog)]
        public async Task<IActionResult> RebuildStockLog()
        {
            // Nothing returned from the rebuild is inspected; reaching the next line means
            // success.
            await ser.RebuildLog(ClientId, ClientUserId);
            return Ok();
        }

        #endregion
    }
}
