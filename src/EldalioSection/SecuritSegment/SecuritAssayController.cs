/*
 * Serves Securit assay records through the inherited base actions plus two of its own: a search
 * and a per-assay report export. Each action hands the caller's ClientId and ClientUserId to
 * ISecuritAssayService and is gated by an Authorization permission attribute.
 */
using ClientModel.EldalioSection.SecuritSegment.Assay;
using ClientService.EldalioSection.SecuritSegment;
using Model.EldalioSection.SecuritSegment.Assay;
using System.Threading.Tasks;
using ClientServer.Middlewares;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.EldalioSection.SecuritSegment
{
    public class SecuritAssayController : ApiBaseBusinessController<SecuritAssay, SecuritAssayViewModel, ISecuritAssayService>
    {
        public SecuritAssayController(ISecuritAssayService service)
        {
            this.ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.Search)]
        public async Task<IActionResult> Search(SecuritAssaySearchModel model)
        {
            // The "is var s" pattern binds the awaited result so one expression can test it; null
            // becomes 400, anything else 200 with the result as body.
            return await ser.Search(model, ClientId, ClientUserId) is var s && s == null ? BadRequest() : Ok(s);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.ExportReport)]
        public async Task<IActionResult> SecuritAssayReport(int id)
        {
            // A non-null ExportReport result is handed to DownloadFileURL, which builds the
            // download response; null gives 400.
            return await ser.ExportReport(id, ClientId, ClientUserId) is var s && s == null ? BadRequest() : await DownloadFileURL(s);
        }
    }
}
