/*
 * Declares the shipment cost service as an interface and class pair that adds nothing to
 * BaseBusinessService, passing it only the database context and mapper.
 */
using AutoMapper;
using ClientModel.ShipmentSection;
using Model;
using Model.ShipmentSection;

namespace ClientService.ShipmentCostSection
{
    public interface IShipmentCostService : IBaseBusinessService<ShipmentCost, ShipmentCostViewModel> { }

    public class ShipmentCostService : BaseBusinessService<ShipmentCost, ShipmentCostViewModel>, IShipmentCostService
    {
        public ShipmentCostService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
