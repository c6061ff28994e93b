using AutoMapper;
using ClientModel.EldalioSection.HandlerSegment.Assay;
using Model;
using Model.EldalioSection.HandlerSegment.Assay;

namespace ClientService.EldalioSection.HandlerSegment
{
    public interface IHandlerAssayService : IBaseBusinessService<HandlerAssay, HandlerAssayViewModel> { }

    public class HandlerAssayService : BaseBusinessService<HandlerAssay, HandlerAssayViewModel>, IHandlerAssayService
    {
        public HandlerAssayService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
