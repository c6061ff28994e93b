using AutoMapper;
using ClientModel.MovingFurnitureSection;
using Model;
using Model.MovingFurnitureSection;

namespace ClientService.MovingFurnitureSection
{
    public interface IMovingFurnitureService : IBaseBusinessService<MovingFurniture, MovingFurnitureViewModel> { }

    public class MovingFurnitureService : BaseBusinessService<MovingFurniture, MovingFurnitureViewModel>, IMovingFurnitureService
    {
        public MovingFurnitureService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IMovingFurniturePriceListService : IBaseBusinessService<MovingFurniturePriceList, MovingFurniturePriceListViewModel> { }

    public class MovingFurniturePriceListService : BaseBusinessService<MovingFurniturePriceList, MovingFurniturePriceListViewModel>, IMovingFurniturePriceListService
    {
        public MovingFurniturePriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
