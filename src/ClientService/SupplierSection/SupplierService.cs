using AutoMapper;
using ClientModel.SupplierSection;
using ClientService.SupplierSection.Helper;
using Core.Model;
using Model;
using Model.SupplierSection;

namespace ClientService.SupplierSection
{
    public interface ISupplierService : IBaseBusinessService<Supplier, SupplierViewModel>
    {
        Task<SearchResponseViewModel> Search(SupplierSearchModel model, int clientId, string clientUserId);
        Task<List<SupplierViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class SupplierService : BaseBusinessService<Supplier, SupplierViewModel>, ISupplierService
    {
        private readonly ISuppliersStatisticsHelper statistics;

        public SupplierService(ApplicationDbContext db, IMapper mapper, ISuppliersStatisticsHelper statistics) : base(db, mapper)
        {
            this.statistics = statistics;
        }

        /// <summary>The suppliers whose name holds the term, of the company given.</summary>
        public static IQueryable<Supplier> Filter(IQueryable<Supplier> query, SupplierSearchModel model) =>
            query.Where(x => (string.IsNullOrEmpty(model.Term) || x.Name.Contains(model.Term))
                && (model.SupplierCompanyId == null || x.SupplierCompanyId == model.SupplierCompanyId));

        public Task<SearchResponseViewModel> Search(SupplierSearchModel model, int clientId, string clientUserId) =>
            Page<SupplierViewModel>(Filter(Query(clientId), model), model);

        /// <summary>A new supplier starts with its row of figures.</summary>
        public override async Task<SupplierViewModel> Insert(SupplierViewModel model, int clientId, string clientUserId)
        {
            var supplier = await base.Insert(model, clientId, clientUserId);
            await statistics.Update(supplier.Id, clientId, clientUserId);
            return supplier;
        }
    }
}
