/*
 * Serves UPVC assays through IUPVCAssayService, adding these actions to the inherited ones:
 * search, two file exports (the assay report and the cutting report), the latest costs for a
 * customer, sending an assay PDF to the client, and an overridden Insert. Every call passes the
 * caller's ClientId and ClientUserId. Most actions turn a null or failed result into 400, but the
 * cost lookup does not.
 */
using ClientModel.EldalioSection.UPVCSegment.Assay;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Model.EldalioSection.UPVCSegment.Assay;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment
{
    public class UPVCAssayController : ApiBaseBusinessController<UPVCAssay, UPVCAssayViewModel, IUPVCAssayService>
    {
        public UPVCAssayController(IUPVCAssayService service)
        {
            this.ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(UPVCAssaySearchModel model)
        {
            return await ser.Search(model, ClientId, ClientUserId) is var s && s == null ? BadRequest() : Ok(s);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.ExportReport)]
        public async Task<IActionResult> UPVCAssayReport(int id)
        {
            return await ser.ExportReport(id, ClientId, ClientUserId) is var s && s == null ? BadRequest() : await DownloadFileURL(s);
        }

        /// <summary>
        /// Has the same shape as UPVCAssayReport but calls ExportCuttingReport; a null result still
        /// gives 400.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.ExportReport)]
        public async Task<IActionResult> UPVCAssayCuttingReport(int id)
        {
            return await ser.ExportCuttingReport(id, ClientId, ClientUserId) is var s && s == null ? BadRequest() : await DownloadFileURL(s);
        }

        [HttpGet]
        [Route("LatestCostsForCustomer/{customerId}")]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> GetLatestCostsForCustomer(int customerId)
        {
            // Both branches return 200 here, so a null from the service is not treated as an
            // error: the caller receives 200 with a null value instead of 400.
            return await ser.GetLatestCostsForCustomer(customerId, ClientId, ClientUserId) is var s && s == null ? Ok(null) : Ok(s);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.SendPDFToClient)]
        public async Task<IActionResult> SendPDFClient(int id)
        {
            try
            {
                // The current request's scheme and host are passed along with the IDs. A false
                // result gives 400 with a fixed message, and any exception becomes 400 carrying
                // the exception's message.
                Boolean s = await ser.SendPDFClient(id, this.Request.Scheme, this.Request.Host.ToString(), ClientId, ClientUserId);
                return !s ? BadRequest("Failed to send message to client.") : Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Overrides the base insert so that a null result from the service returns 400 with a hint
        /// about what to check, and an exception returns 400 with its message instead of
        /// propagating.
        /// </summary>
        [HttpPost]
        [ActionName("insert")]
        [Authorization(PermissionTypeEnum.Insert)]
        public override async Task<IActionResult> Insert(UPVCAssayViewModel model)
        {
            try
            {
                UPVCAssayViewModel s = await ser.Insert(model, ClientId, ClientUserId);
                return s == null ? BadRequest("UPVC assay save failed. Check assay items, price list, and product units.") : Ok(s);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
