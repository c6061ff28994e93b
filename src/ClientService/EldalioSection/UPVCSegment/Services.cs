using AutoMapper;
using ClientModel.EldalioSection.UPVCSegment.Assay;
using ClientModel.EldalioSection.UPVCSegment.PriceList;
using Model;
using Model.EldalioSection.UPVCSegment.Assay;
using Model.EldalioSection.UPVCSegment.PriceList;

namespace ClientService.EldalioSection.UPVCSegment
{
    public interface IUPVCAssayService : IBaseBusinessService<UPVCAssay, UPVCAssayViewModel> { }

    public class UPVCAssayService : BaseBusinessService<UPVCAssay, UPVCAssayViewModel>, IUPVCAssayService
    {
        public UPVCAssayService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IUPVCAssayItemImageService { }

    public class UPVCAssayItemImageService : IUPVCAssayItemImageService { }

    public interface IUPVCPriceListService : IBaseBusinessService<UPVCPriceList, UPVCPriceListViewModel> { }

    public class UPVCPriceListService : BaseBusinessService<UPVCPriceList, UPVCPriceListViewModel>, IUPVCPriceListService
    {
        public UPVCPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
