using AutoMapper;
using ClientModel.EldalioSection.SecuritSegment.Assay;
using Model;
using Model.EldalioSection.SecuritSegment.Assay;

namespace ClientService.EldalioSection.SecuritSegment
{
    public interface ISecuritAssayService : IBaseBusinessService<SecuritAssay, SecuritAssayViewModel> { }

    public class SecuritAssayService : BaseBusinessService<SecuritAssay, SecuritAssayViewModel>, ISecuritAssayService
    {
        public SecuritAssayService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
