/*
 * Serves RS assay records over the generic base controller with a filtered search and a report
 * download per record. Each action passes ClientId and ClientUserId to the service and turns a
 * null result into a 400.
 */
using ClientModel.EldalioSection.RSSegment.Assay;
using ClientServer.Middlewares;
using ClientService.EldalioSection.RSSegment;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.EldalioSection.RSSegment
{
    public class RSAssayController : ApiBaseBusinessController<Model.EldalioSection.RSSegment.Assay.RSAssay, RSAssayViewModel, IRSAssayService>
    {
        public RSAssayController(IRSAssayService service)
        {
            // The service is held in the inherited ser field, which both actions use.
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(RSAssaySearchModel model)
        {
            var res = await ser.Search(model, ClientId, ClientUserId);
            if (res is null)
                return BadRequest();

            return Ok(res);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Print)]
        public async Task<IActionResult> RSAssayReport(int id)
        {
            // The id is taken from the route. Only a non-null report result is passed to
            // DownloadFileURL, which produces the response.
            var res = await ser.ExportReport(id, ClientId, ClientUserId);
            if (res is null)
                return BadRequest();

            return await DownloadFileURL(res);
        }
    }
}
