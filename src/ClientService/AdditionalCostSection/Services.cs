/*
 * Serves additional-cost records through the shared base service: listing, lookup, insert, edit
 * and delete all keep to the caller's client, unchanged.
 */
using AutoMapper;
using ClientModel.ShipmentSection;
using Model;
using Model.ShipmentSection;

namespace ClientService.AdditionalCostSection
{
    public interface IAdditionalCostService : IBaseBusinessService<AdditionalCost, AdditionalCostViewModel> { }

    public class AdditionalCostService : BaseBusinessService<AdditionalCost, AdditionalCostViewModel>, IAdditionalCostService
    {
        public AdditionalCostService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
