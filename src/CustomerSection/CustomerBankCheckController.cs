/*
 * Exposes HTTP endpoints for customer bank checks: searching them, transferring a check to a
 * supplier or cancelling that transfer, recording or cancelling a check's collection, and
 * downloading a collection report. Each action passes its input, together with the ClientId and
 * ClientUserId from the base controller, to the injected service. A null service result becomes a
 * 400 response, and any other result is returned. The controller keeps no state of its own beyond
 * the service reference set in the constructor.
 */
using ClientModel.CustomerSection;
using ClientServer.Middlewares;
using ClientService.CustomerSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Model.CustomerSection;

namespace ClientServer.Controllers.CustomerSection
{
    public class CustomerBankCheckController : ApiBaseBusinessController<CustomerBankCheck, CustomerBankCheckViewModel, ICustomerBankCheckService>
    {
        /// <summary>
        /// The service goes into the base class's ser field, which every action below calls.
        /// </summary>
        public CustomerBankCheckController(ICustomerBankCheckService service)
        {
            ser = service;
        }


        [HttpPost]
        [Authorization(PermissionTypeEnum.Read)]
        public async Task<IActionResult> Search(CustomerBankCheckSearchModel model)
        {
            var res = await ser.Search(model, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.CustomerBankCheckTransfer)]
        public async Task<IActionResult> TransferBankCheckToSupplier(TransferMoneyToSupplierViewModel model)
        {
            var res = await ser.TransferBankCheckToSupplier(model, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

        /// <summary>
        /// Cancellation is an HTTP GET whose id is taken from the route segment rather than from a
        /// request body.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.CancelCustomerBankCheckTransfer)]
        public async Task<IActionResult> CancelTransferBankCheckToSupplier(int id)
        {
            var res = await ser.CancelTransferBankCheckToSupplier(id, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }


        [HttpPost]
        [Authorization(PermissionTypeEnum.CustomerBankCheckCollection)]
        public async Task<IActionResult> CustomerBankCheckCollection(CustomerBankCheckCollectionViewModel model)
        {
            var res = await ser.CustomerBankCheckCollection(model, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.CancelCustomerBankCheckCollection)]
        public async Task<IActionResult> CancelCustomerBankCheckCollection(int id)
        {
            var res = await ser.CancelCustomerBankCheckCollection(id, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }


        /// <summary>
        /// Unlike the other actions, a non-null result is not returned as JSON but handed to
        /// DownloadFileURL, and that call's response is returned. The report takes no input beyond
        /// the client and user ids.
        /// </summary>
        [HttpGet]
        [Authorization(PermissionTypeEnum.AccountingDetailFormReport)]
        public async Task<IActionResult> Report()
        {
            var res = await ser.BankCollection(ClientId,ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return await DownloadFileURL(res);
        }
    }
}
