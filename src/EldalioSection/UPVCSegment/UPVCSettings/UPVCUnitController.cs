/*
 * Serves UPVC units through the inherited actions and adds an upload that attaches a file to one
 * unit. The first form file is saved locally under a GUID name and copied to the public Azure
 * container when a connection string is configured. The path and name are then recorded through
 * IUPVCUnitService; if that record fails, the Azure copy is removed.
 */
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment.UPVCSettings;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment.UPVCSettings
{
    public class UPVCUnitController : ApiBaseBusinessController<UPVCUnit, UPVCUnitViewModel, IUPVCUnitService>
    {
        private readonly string _azureConnectionString;

        public UPVCUnitController(IUPVCUnitService service, IConfiguration configuration)
        {
            this.ser = service;
            // A null or blank connection string makes the upload skip both the Azure copy and its
            // rollback.
            _azureConnectionString = configuration.GetConnectionString("AzureConnectionString");
        }

        [HttpPost, Produces("application/json")]
        [Authorization(PermissionTypeEnum.UploadFile)]
        public async Task<IActionResult> UploadFile()
        {
            try
            {
                // With no files, Files[0] throws and the catch returns 400 with the exception
                // message; a zero-length file falls through to 400.
                var file = Request.Form.Files[0];
                if (file.Length > 0)
                {
                    var UPVCUnitId = Request.Form["UPVCUnitId"].ToString();
                    if (!int.TryParse(UPVCUnitId, out int oid))
                        return BadRequest();
                    // The extension is the text after the last dot of the original name, so
                    // a.b.png is saved as "guid.png".
                    var extIndex = file.FileName.Split('.').Length;
                    var fileName = Guid.NewGuid().ToString() + "." + file.FileName.Split('.')[extIndex - 1];
                    var filePath = await SaveFileInServer(file, fileName, "UPVCUnitFile");
                    string azurePath = null;
                    if (!string.IsNullOrWhiteSpace(_azureConnectionString))
                    {
                        // Prefix example: client 3 and unit 15 give 3.upvc-unit-file.15. The
                        // service call below takes id, Azure path, then file name, an order that
                        // differs from the assay item image service.
                        azurePath = await UploadToAzure(_azureConnectionString, AzureContainerPublic, filePath, $"{this.ClientId}.upvc-unit-file.{UPVCUnitId}.");
                    }
                    // A null result from the service (no such unit) counts as not updated.
                    var isUploaded = await ser.UpdateUPVCUnitImage(oid, azurePath, fileName, ClientId, ClientUserId) == true;

                    if (isUploaded)
                    {
                        return Ok();
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(_azureConnectionString))
                        {
                            // Rollback on a failed update passes the full azurePath returned by
                            // UploadToAzure, not just its file-name part.
                            await DeleteFromAzure(_azureConnectionString, AzureContainerPublic, azurePath);
                        }
                    }
                }
                // Reached for a zero-length file or a failed update, returning 400 with no body.
                return BadRequest();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
