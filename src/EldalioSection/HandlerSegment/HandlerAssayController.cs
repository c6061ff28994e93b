/*
 * Serves assay records over HTTP on top of a generic base controller, adding a filtered search and
 * a per-record report download. Both actions pass the caller's ClientId and ClientUserId from the
 * base class to the injected service. A null service result becomes a 400 response.
 */
using ClientModel.EldalioSection.HandlerSegment.Assay;
using ClientServer.Middlewares;
using ClientService.EldalioSection.HandlerSegment;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.EldalioSection.HandlerSegment
{
    public class HandlerAssayController : ApiBaseBusinessController<Model.EldalioSection.HandlerSegment.Assay.HandlerAssay, HandlerAssayViewModel, IHandlerAssayService>
    {
        public HandlerAssayController(IHandlerAssayService service)
        {
            // The base class and both actions here call the service through the inherited ser
            // field.
            ser = service;
        }

        [HttpPost]
        [Authorization(PermissionTypeEnum.View)]
        public async Task<IActionResult> Search(HandlerAssaySearchModel model)
        {
            var res = await ser.Search(model, ClientId, ClientUserId);
            // A null result gets a bare 400, and any other result is returned as the body of a
            // 200.
            if (res is null)
                return BadRequest();

            return Ok(res);
        }

        [HttpGet]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Print)]
        public async Task<IActionResult> HandlerAssayReport(int id)
        {
            // The id comes from the route segment. A non-null report result goes to the inherited
            // DownloadFileURL, whose response is returned unchanged.
            var res = await ser.ExportReport(id, ClientId, ClientUserId);
            if (res is null)
                return BadRequest();

            return await DownloadFileURL(res);
        }
    }
}
