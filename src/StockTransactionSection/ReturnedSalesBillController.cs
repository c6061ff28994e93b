/*
 * Handles returned sales bills with its own action set rather than the generic business
 * controller: a check against a sales bill, read, insert, edit, delete, search, a report download
 * and a stock-log rebuild. Every action passes the inherited ClientId and ClientUserId to the
 * service in ser. Each permission attribute matches the kind of operation. Wherever a result is
 * checked, null or false becomes 400 Bad Request.
 */
using AutoMapper;
using ClientModel.StockTransactionSection.Sales;
using ClientServer.Middlewares;
using ClientService.StockTransactionSection;
using Core.Enum.Table;
using Core.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Model.StockTransactionSection.Sales;
using System.Threading.Tasks;

namespace ClientServer.Controllers.StockTransactionSection
{
    public class ReturnedSalesBillController : ApiBaseController
    {
        /// <summary>
        /// Declared here because this class derives from ApiBaseController, not from the generic
        /// base that supplies ser to the other controllers.
        /// </summary>
        private readonly IReturnedSalesBillService ser;
        public ReturnedSalesBillController(IReturnedSalesBillService service)
        {
            ser = service;
        }
        [HttpGet]
        [Route("{salesBillCode}/{clientBranchId}")]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> CheckReturnedSalesBill(int salesBillCode, int clientBranchId)
        {
            // Both values come from the route. For a path ending in 105/3, salesBillCode is 105
            // and clientBranchId is 3. A null result from the service becomes 400.
            var ma = await ser.CheckReturnedSalesBill(salesBillCode, clientBranchId, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpGet]
        [ActionName("getbyid")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> GetById(int id)
        {
            var ma = await ser.GetById(id, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpPost]
        [ActionName("insert")]
        [Authorization(PermissionTypeEnum.Insert)]
        public virtual async Task<IActionResult> Insert(ReturnedSalesBillViewModel model)
        {
            // Insert and Edit are virtual, so a derived controller can replace them. A null from
            // the service yields 400, otherwise the returned model comes back with 200.
            var ma = await ser.Insert(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpPut]
        [ActionName("edit")]
        [Authorization(PermissionTypeEnum.Update)]
        public virtual async Task<IActionResult> Edit(ReturnedSalesBillViewModel model)
        {
            var ma = await ser.Edit(model, ClientId, ClientUserId);
            if (ma == null)
                return BadRequest();
            return Ok(ma);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Report)]
        public async Task<IActionResult> Report(int id)
        {            
            // ExportReport yields a file object or null. A null gives 400 before the inherited
            // DownloadFileURL is called to build the response.
            var file = await ser.ExportReport(id, ClientId, ClientUserId);
            if (file == null)
                return BadRequest();
            return await DownloadFileURL(file);
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(ReturnedSalesBillSearchModel model) 
        {
            var ma = await ser.Search(model, ClientId, ClientUserId);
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
            // Delete reports success as a bool. On true the response is an empty 200 with no body.
            var result = await ser.Delete(id, ClientId, ClientUserId);
            if (!result)
                return BadRequest();
            return Ok();
        }

        [HttpGet]
        [Authorization(PermissionTypeEnum.RebuildLog)]
        public async Task<IActionResult> RebuildStockLog()
        {
            // Nothing is inspected: the response is 200 once RebuildLog finishes, and an exception
            // thrown by it propagates instead.
            await ser.RebuildLog(ClientId, ClientUserId);
            return Ok();
        }


    }
}
