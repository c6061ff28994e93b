/*
 * Sets and clears the image of one UPVC assay item, looking for it only among the items of the
 * client's assays. Update stores the file name and blob path, then saves. Delete removes the local
 * file, clears both fields and saves, then hands the blob's file name back to the caller.
 */
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.UPVCSegment.Assay;

namespace ClientService.EldalioSection.UPVCSegment
{
    /// <summary>The image of an assay item: its file under wwwroot/{ClientId}/UPVCAssayItemFile and its blob.</summary>
    public interface IUPVCAssayItemImageService
    {
        Task<bool> UpdateAssayItemImage(string fileName, string azurePath, int id, int clientId, string clientUserId);
        Task<string> DeleteAssayItemImage(int id, int clientId, string clientUserId);
    }

    public class UPVCAssayItemImageService : IUPVCAssayItemImageService
    {
        private readonly ApplicationDbContext db;

        public UPVCAssayItemImageService(ApplicationDbContext db)
        {
            this.db = db;
        }

        /// <summary>
        /// Items are reached through their assays, so an id whose assay belongs to another client
        /// gives null.
        /// </summary>
        private Task<UPVCAssayItem> Item(int id, int clientId) =>
            db.Set<UPVCAssay>().Where(x => x.ClientId == clientId).SelectMany(x => x.Items).FirstOrDefaultAsync(x => x.Id == id);

        public async Task<bool> UpdateAssayItemImage(string fileName, string azurePath, int id, int clientId, string clientUserId)
        {
            var item = await Item(id, clientId);
            // An unknown item gives false, and nothing is saved.
            if (item == null)
                return false;
            (item.ImageFileName, item.ImageAzurePath) = (fileName, azurePath);
            await db.SaveChangesAsync();
            return true;
        }

        /// <summary>Removes the item's image and its file; gives the blob's name, null when there is none.</summary>
        public async Task<string> DeleteAssayItemImage(int id, int clientId, string clientUserId)
        {
            var item = await Item(id, clientId);
            // Both a missing item and an item without an image file give null before anything is
            // touched.
            if (item?.ImageFileName == null)
                return null;
            File.Delete(Path.Combine(Directory.GetCurrentDirectory(), "wwwroot", clientId.ToString(), "UPVCAssayItemFile", item.ImageFileName));
            // The blob name is read before the fields are cleared. A path such as "images/a.png"
            // gives "a.png", and a null path gives null.
            var blob = Path.GetFileName(item.ImageAzurePath);
            (item.ImageFileName, item.ImageAzurePath) = (null, null);
            await db.SaveChangesAsync();
            return blob;
        }
    }
}
