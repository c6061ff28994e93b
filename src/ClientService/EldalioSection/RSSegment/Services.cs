using AutoMapper;
using ClientModel.EldalioSection.RSSegment.Assay;
using ClientModel.EldalioSection.RSSegment.PriceList;
using Model;
using Model.EldalioSection.RSSegment.Assay;
using Model.EldalioSection.RSSegment.PriceList;

namespace ClientService.EldalioSection.RSSegment
{
    public interface IRSAssayService : IBaseBusinessService<RSAssay, RSAssayViewModel> { }

    public class RSAssayService : BaseBusinessService<RSAssay, RSAssayViewModel>, IRSAssayService
    {
        public RSAssayService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IRSPriceListService : IBaseBusinessService<RSPriceList, RSPriceListViewModel> { }

    public class RSPriceListService : BaseBusinessService<RSPriceList, RSPriceListViewModel>, IRSPriceListService
    {
        public RSPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
