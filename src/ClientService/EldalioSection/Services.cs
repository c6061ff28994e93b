/*
 * Gives AssayStatus rows the operations of BaseBusinessService; the UPVC assay search filters
 * assays by an AssayStatusId.
 */
using AutoMapper;
using ClientModel.EldalioSection;
using Model;
using Model.EldalioSection;

namespace ClientService.EldalioSection
{
    public interface IAssayStatusService : IBaseBusinessService<AssayStatus, AssayStatusViewModel> { }

    public class AssayStatusService : BaseBusinessService<AssayStatus, AssayStatusViewModel>, IAssayStatusService
    {
        public AssayStatusService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
