/*
 * Supplier companies are served entirely by the shared base business service, which this class
 * only hands the context and mapper.
 */
using AutoMapper;
using ClientModel.SupplierSection;
using Model;
using Model.SupplierSection;

namespace ClientService.SupplierSection
{
    public interface ISupplierCompanyService : IBaseBusinessService<SupplierCompany, SupplierCompanyViewModel> { }

    public class SupplierCompanyService : BaseBusinessService<SupplierCompany, SupplierCompanyViewModel>, ISupplierCompanyService
    {
        public SupplierCompanyService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
