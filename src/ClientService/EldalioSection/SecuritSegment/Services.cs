using AutoMapper;
using ClientModel.EldalioSection.SecuritSegment.Assay;
using ClientModel.EldalioSection.SecuritSegment.PriceList;
using Model;
using Model.EldalioSection.SecuritSegment.Assay;
using Model.EldalioSection.SecuritSegment.PriceList;

namespace ClientService.EldalioSection.SecuritSegment
{
    public interface ISecuritAssayService : IBaseBusinessService<SecuritAssay, SecuritAssayViewModel> { }

    public class SecuritAssayService : BaseBusinessService<SecuritAssay, SecuritAssayViewModel>, ISecuritAssayService
    {
        public SecuritAssayService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface ISecuritPriceListService : IBaseBusinessService<SecuritPriceList, SecuritPriceListViewModel> { }

    public class SecuritPriceListService : BaseBusinessService<SecuritPriceList, SecuritPriceListViewModel>, ISecuritPriceListService
    {
        public SecuritPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
