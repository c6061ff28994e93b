/*
 * Attaches an uploaded image to a UPVC assay item and removes it again. On upload, the first form
 * file is saved locally under a fresh GUID name and copied to the public Azure container when a
 * connection string is configured. The name and Azure path are then recorded through
 * IUPVCAssayItemImageService; if that fails, the Azure copy is deleted. On removal, the service is
 * called first, and the path it returns names the blob to delete.
 */
using ClientServer.Middlewares;
using ClientService.EldalioSection.UPVCSegment;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

namespace ClientServer.Controllers.EldalioSection.UPVCSegment
{
    public class UPVCAssayItemImageController : ApiBaseController
    {
        private IUPVCAssayItemImageService assayItemImageService;
        /// <summary>
        /// Read from configuration once per controller instance; a null or blank value skips every
        /// Azure step in both actions.
        /// </summary>
        private readonly string azureConnectionString;

        public UPVCAssayItemImageController(IUPVCAssayItemImageService service, IConfiguration configuration)
        {
            assayItemImageService = service;
            azureConnectionString = configuration.GetConnectionString("AzureConnectionString");
        }

        [HttpPost, Produces("application/json")]
        [Authorization(PermissionTypeEnum.UploadFile)]
        public async Task<IActionResult> UploadImage()
        {
            try
            {
                // Only the first form file is used. With no files the indexer throws, and the
                // catch returns 400 with the exception message.
                var file = Request.Form.Files[0];
                if (file.Length > 0)
                {
                    var upvcAssayItemId = Request.Form["UPVCAssayItemId"].ToString();
                    if (!int.TryParse(upvcAssayItemId, out int oid))
                        return BadRequest();

                    var extIndex = file.FileName.Split('.').Length;
                    // The extension is the text after the last dot, so photo.front.jpg becomes
                    // "guid.jpg". A name with no dot uses the whole name as the extension: abc
                    // becomes "guid.abc".
                    var fileName = Guid.NewGuid().ToString() + "." + file.FileName.Split('.')[extIndex - 1];
                    var filePath = await SaveFileInServer(file, fileName, "UPVCAssayItemFile");
                    string azurePath = null;

                    if (!string.IsNullOrWhiteSpace(azureConnectionString))
                    {
                        // The blob name prefix combines the client and the raw form value, e.g.
                        // client 7 and item 42 give 7.upvc-assay-item-image.42.
                        azurePath = await UploadToAzure(azureConnectionString, AzureContainerPublic, filePath, $"{this.ClientId}.upvc-assay-item-image.{upvcAssayItemId}.");
                    }

                    // The argument order is file name, Azure path, then item id. Without Azure
                    // configured, azurePath is still null when it is recorded and when it is
                    // returned on success.
                    var isUploaded = await assayItemImageService.UpdateAssayItemImage(fileName, azurePath, oid, ClientId, ClientUserId);
                    if (isUploaded)
                    {
                        return Ok(azurePath);
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(azureConnectionString))
                        {
                            // Rolls back the Azure copy once the record update fails; only the
                            // file-name part of azurePath is passed to DeleteFromAzure.
                            await DeleteFromAzure(azureConnectionString, AzureContainerPublic, Path.GetFileName(azurePath));
                        }
                    }
                }
                // Reached for a zero-length file or a failed record update; both return 400.
                return BadRequest();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpDelete]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Delete)]
        public async Task<IActionResult> RemoveImage(int id)
        {
            // DeleteAssayItemImage is called before any Azure check and returns the stored path.
            // The blob is deleted and 200 returned only when Azure is configured and that path is
            // non-empty; otherwise the result is 400.
            var filePath = await assayItemImageService.DeleteAssayItemImage(id, ClientId, ClientUserId);
            if (!string.IsNullOrWhiteSpace(azureConnectionString) && !string.IsNullOrEmpty(filePath))
            {
                await DeleteFromAzure(azureConnectionString, AzureContainerPublic, filePath);
                return Ok();
            }
            return BadRequest();
        }
    }
}
