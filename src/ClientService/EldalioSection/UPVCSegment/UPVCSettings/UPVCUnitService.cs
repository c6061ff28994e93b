/*
 * Adds a way to record a unit's uploaded image to the base UPVC unit service. It finds the unit
 * through Query, stores the file name and blob path, and saves.
 */
using AutoMapper;
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientService.EldalioSection.UPVCSegment.UPVCSettings
{
    public interface IUPVCUnitService : IBaseBusinessService<UPVCUnit, UPVCUnitViewModel>
    {
        /// <summary>
        /// Here azurePath comes before fileName, the reverse of the assay item image method. Null
        /// means there is no such unit and true means the change was saved; false is never
        /// returned.
        /// </summary>
        Task<bool?> UpdateUPVCUnitImage(int id, string azurePath, string fileName, int clientId, string clientUserId);
    }

    public class UPVCUnitService : BaseBusinessService<UPVCUnit, UPVCUnitViewModel>, IUPVCUnitService
    {
        public UPVCUnitService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>Stores the image's file name and blob path on the unit; null when there is no such unit.</summary>
        public async Task<bool?> UpdateUPVCUnitImage(int id, string azurePath, string fileName, int clientId, string clientUserId)
        {
            var unit = await Query(clientId).FirstOrDefaultAsync(x => x.Id == id);
            if (unit == null)
                return null;
            (unit.ImageFileName, unit.ImageAzurePath) = (fileName, azurePath);
            await db.SaveChangesAsync();
            return true;
        }
    }
}
