using AutoMapper;
using ClientModel.EldalioSection.RSSegment.Assay;
using Model;
using Model.EldalioSection.RSSegment.Assay;

namespace ClientService.EldalioSection.RSSegment
{
    public interface IRSAssayService : IBaseBusinessService<RSAssay, RSAssayViewModel> { }

    public class RSAssayService : BaseBusinessService<RSAssay, RSAssayViewModel>, IRSAssayService
    {
        public RSAssayService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
