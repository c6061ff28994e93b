using AutoMapper;
using ClientModel.EldalioSection.HandlerSegment.Assay;
using ClientModel.EldalioSection.HandlerSegment.PriceList;
using Model;
using Model.EldalioSection.HandlerSegment.Assay;
using Model.EldalioSection.HandlerSegment.PriceList;

namespace ClientService.EldalioSection.HandlerSegment
{
    public interface IHandlerAssayService : IBaseBusinessService<HandlerAssay, HandlerAssayViewModel> { }

    public class HandlerAssayService : BaseBusinessService<HandlerAssay, HandlerAssayViewModel>, IHandlerAssayService
    {
        public HandlerAssayService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IHandlerPriceListService : IBaseBusinessService<HandlerPriceList, HandlerPriceListViewModel> { }

    public class HandlerPriceListService : BaseBusinessService<HandlerPriceList, HandlerPriceListViewModel>, IHandlerPriceListService
    {
        public HandlerPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
