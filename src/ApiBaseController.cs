/*
 * Base for the API controllers: it reads the caller's client number and user id from the token's
 * claims, and the branch and language from request headers. It also offers file helpers that
 * derived actions call but that are not routed themselves. Local files live under
 * wwwroot/{clientId}/{type} beneath the working directory, as built by UploadPath.
 * SaveFileInServer and UploadFile write there and return the full path, which DownloadFileURL can
 * later stream back. UploadToAzure and DeleteFromAzure work on blob containers reached by
 * connection string. Every action needs an authenticated user and routes as controller/action.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ClientServer.Controllers
{
    /// <summary>
    /// For example, an action named getbyid on PurchaseInvoiceController answers
    /// purchaseInvoice/getbyid, and an action-level template such as "{id}" is appended after it.
    /// </summary>
    [Route("[controller]/[action]")]
    [ApiController]
    [Authorize]
    public class ApiBaseController : ControllerBase
    {
        /// <summary>
        /// Blob container names available to derived controllers; they are static and not readonly,
        /// so assigning one changes it for every controller in the process.
        /// </summary>
        protected static string AzureContainer = "upload-container";
        protected static string AzureContainerPublic = "upload-container-public";

        /// <summary>
        /// Read anew from the token on each access, so it throws rather than giving a default when
        /// the claim is absent.
        /// </summary>
        public int ClientId
        {
            get
            {
                return GetClientId();
            }
        }
        private int GetClientId()
        {
            // The claim must hold an integer: "12" yields 12, while a missing claim (null) or
            // "abc" fails TryParse and reaches the exception below.
            if (int.TryParse(User.FindFirst("ClientId")?.Value, out int clientId))
                return clientId;
            throw new System.Exception("Error In Read ClientId From Token");
        }

        public string ClientUserId
        {
            get
            {
                return GetClientUserId();
            }
        }
        private string GetClientUserId()
        {
            // This URI is the standard name-identifier claim type; an empty value is treated the
            // same as a missing one.
            var clientUserId = User.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier")?.Value;
            if (!string.IsNullOrEmpty(clientUserId))
                return clientUserId;
            throw new System.Exception("Error In Read ClientUserId From Token");
        }

        public int ClientBranchId
        {
            get
            {
                return GetClientBranchId();
            }
        }
        private int GetClientBranchId()
        {
            // An absent header converts to null and reaches the exception below, but a present
            // non-numeric value makes int.Parse throw a FormatException first.
            var clientBranchId = (string)Request.Headers["ClientBranchId"];
            if (!string.IsNullOrEmpty(clientBranchId))
                return int.Parse(clientBranchId);
            throw new System.Exception("Error In Read ClientBranchId From Header");
        }

        public string Lang
        {
            get
            {
                return GetLang();
            }
        }
        private string GetLang()
        {
            var lang = (string)Request.Headers["Lang"];
            if (!string.IsNullOrEmpty(lang))
                return lang;
            // Requests with no Lang header, or an empty one, fall back to English.
            return "en";
        }

        /// <summary>
        /// [NonAction] keeps this helper out of routing; derived actions call it with a path that a
        /// service returned.
        /// </summary>
        [NonAction]
        public async Task<IActionResult> DownloadFileURL(string fileUrl)
        {
            // Relative paths resolve against the process working directory, e.g. "reports/a.pdf"
            // becomes {cwd}/reports/a.pdf.
            var filePath = Path.IsPathFullyQualified(fileUrl) ? fileUrl : Path.Combine(Directory.GetCurrentDirectory(), fileUrl);

            if (!System.IO.File.Exists(filePath))
            {
                return NotFound();
            }

            // The whole file is copied into memory, so the file handle is released before the
            // response is written. Rewinding to 0 is needed, or the response would start at the
            // end of the stream and send nothing.
            var memory = new MemoryStream();
            await using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                await stream.CopyToAsync(memory);
            }
            memory.Position = 0;
            // The download name is the bare file name, e.g. a.pdf.
            return File(memory, GetContentType(filePath), Path.GetFileName(filePath));
        }

        [NonAction]
        private static string GetContentType(string path)
        {
            // The MIME type is looked up from the extension alone; unknown extensions fall back to
            // a generic binary type.
            var types = new FileExtensionContentTypeProvider();
            if (!types.TryGetContentType(path, out string contentType))
            {
                contentType = "application/octet-stream";
            }
            return contentType;
        }

        [NonAction]
        protected async Task<string> SaveFileInServer(IFormFile file, string fileName, string fileType)
        {
            // UploadPath uses the token's ClientId and creates the folder, so this throws when the
            // claim is missing. FileMode.Create overwrites any file of the same name.
            var path = UploadPath(fileType);
            var fullPath = Path.Combine(path, fileName);
            using (var stream = new FileStream(fullPath, FileMode.Create))
            {
                await file.CopyToAsync(stream);
                stream.Close();
            }
            return fullPath;
        }

        [NonAction]
        protected string UploadPath(string type)
        {
            // For example, client 7 with type "invoices" gives {cwd}/wwwroot/7/invoices; the
            // folder is created on first use.
            var path = Path.Combine(Directory.GetCurrentDirectory(), "wwwroot", ClientId.ToString(), type);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        [NonAction]
        protected string UploadPath(string type, int clientId)
        {
            // Same layout as the overload above, but for an explicit client number instead of the
            // token's.
            var path = Path.Combine(Directory.GetCurrentDirectory(), "wwwroot", clientId.ToString(), type);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        [NonAction]
        protected async Task<string> UploadToAzure(string azureConnectionString, string azureContainer, string fullName, string prefixFileName)
        {
            var container = new Azure.Storage.Blobs.BlobContainerClient(azureConnectionString, azureContainer);

            // Only a container this call has just created (status 201) is given public blob-level
            // read access; an existing container keeps whatever policy it has.
            var containerResult = await container.CreateIfNotExistsAsync();
            if (containerResult != null && containerResult.GetRawResponse().Status == StatusCodes.Status201Created)
                await container.SetAccessPolicyAsync(Azure.Storage.Blobs.Models.PublicAccessType.Blob);

            // The blob name is the prefix plus the local file name, e.g. prefix "7/" and
            // "/tmp/a.png" give "7/a.png".
            var fileName = prefixFileName + Path.GetFileName(fullName);
            var blob = container.GetBlobClient(fileName);
            // Any blob already under that name is removed, together with its snapshots, before the
            // new upload.
            await blob.DeleteIfExistsAsync(Azure.Storage.Blobs.Models.DeleteSnapshotsOption.IncludeSnapshots);

            // Get the content type
            var provider = new FileExtensionContentTypeProvider();
            if (!provider.TryGetContentType(fileName, out string contentType))
            {
                contentType = "application/octet-stream"; // Default content type
            }

            // Create a stream from the file and upload it to the blob
            using var stream = new FileStream(fullName, FileMode.Open);
            await blob.UploadAsync(stream, new Azure.Storage.Blobs.Models.BlobHttpHeaders
            {
                ContentType = contentType // Set the correct Content-Type
            });
            stream.Close();
            // Returns the uploaded blob's URI as a string.
            return blob.Uri.ToString();
        }

        [NonAction]
        protected async Task<bool> DeleteFromAzure(string azureConnectionString, string azureContainer, string fileName)
        {
            var container = new Azure.Storage.Blobs.BlobContainerClient(azureConnectionString, azureContainer);
            var blob = container.GetBlobClient(fileName);
            // Returns true whether or not a blob existed, because the result of
            // DeleteIfExistsAsync is not used.
            await blob.DeleteIfExistsAsync(Azure.Storage.Blobs.Models.DeleteSnapshotsOption.IncludeSnapshots);
            return true;
        }

        [Produces("application/json")]
        [HttpPost]
        [DisableRequestSizeLimit]
        [NonAction]
        public async Task<string> UploadFile(string path, IFormFileCollection files)
        {
            // Writes under the caller's client folder.
            path = UploadPath(path, ClientId);
            // UploadPath has already created the folder, so this check finds it present.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Only the first file in the collection is saved; an empty collection makes this
            // indexer throw.
            var file = files[0];
            if (file.Length > 0)
            {
                // Any folders in the client's name are dropped, then empty segments, then a GUID
                // goes before the last segment, e.g. "report.pdf" becomes "report.{guid}.pdf", so
                // uploads with the same name do not collide.
                var fileNameArray = Path.GetFileName(file.FileName).Split('.').Where(x => x != null && x != "").ToList();
                var length = fileNameArray.Count();
                // With no dot in the name, e.g. "report", nothing precedes the GUID, and the name
                // becomes ".{guid}.report".
                var fileName = string.Join(".", fileNameArray.Take(length - 1).ToArray()) + "." + Guid.NewGuid().ToString() + "." + fileNameArray[length - 1];

                string fullPath = Path.Combine(path, fileName);
                using (var stream = new FileStream(fullPath, FileMode.Create))
                {
                    await file.CopyToAsync(stream);
                }
                return fullPath;
            }
            else
            {
                // A zero-length file writes nothing and returns null.
                return null;
            }
        }
    }
}
