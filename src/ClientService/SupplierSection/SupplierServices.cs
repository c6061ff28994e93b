/*
 * Serves suppliers and the records that carry a supplier id, keeping the statistics helper's
 * supplier figures current. SupplierService searches by name term and company and writes a figures
 * row for each new supplier. SupplierRecordService wraps every insert, edit and delete in the
 * helper's Track, so money transactions and bank checks recompute the supplier they name before
 * and after the change. Their own services add only date-range searches.
 */
using AutoMapper;
using ClientModel;
using ClientModel.SupplierSection;
using ClientService.SupplierSection.Helper;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.SupplierSection;

namespace ClientService.SupplierSection
{
    public interface ISupplierService : IBaseBusinessService<Supplier, SupplierViewModel>
    {
        Task<SearchResponseViewModel> Search(SupplierSearchModel model, int clientId, string clientUserId);
        Task<List<SupplierViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class SupplierService(ApplicationDbContext context, IMapper mapper, ISuppliersStatisticsHelper statistics)
        : BaseBusinessService<Supplier, SupplierViewModel>(context, mapper), ISupplierService
    {

        /// <summary>The suppliers whose name holds the term, of the company given.</summary>
        public static IQueryable<Supplier> Filter(IQueryable<Supplier> query, SupplierSearchModel model) =>
            query.Where(x => (string.IsNullOrEmpty(model.Term) || x.Name.Contains(model.Term))
                && (model.SupplierCompanyId == null || x.SupplierCompanyId == model.SupplierCompanyId));

        /// <summary>
        /// The client's suppliers, filtered as in the statistics search and then paged.
        /// </summary>
        public Task<SearchResponseViewModel> Search(SupplierSearchModel model, int clientId, string clientUserId) =>
            Page<SupplierViewModel>(Filter(Query(clientId), model), model);

        /// <summary>A new supplier starts with its row of figures.</summary>
        public override async Task<SupplierViewModel> Insert(SupplierViewModel model, int clientId, string clientUserId)
        {
            // Saved first, so the new id exists for the figures row.
            var supplier = await base.Insert(model, clientId, clientUserId);
            // Recomputes this supplier alone, which writes its first figures row.
            await statistics.Update(supplier.Id, clientId, clientUserId);
            return supplier;
        }
    }

    /// <summary>
    /// The services of records that carry a SupplierId: each save or delete brings the figures of the
    /// supplier before and after it up to date.
    /// </summary>
    public class SupplierRecordService<T1, T2>(ApplicationDbContext context, IMapper mapper, ISuppliersStatisticsHelper statistics)
        : BaseBusinessService<T1, T2>(context, mapper) where T1 : BaseEntity where T2 : BaseViewModel
    {
        /// <summary>
        /// SupplierId is read by name, so each T1 must map an int SupplierId; an unknown id yields
        /// no supplier.
        /// </summary>
        private IQueryable<int> Suppliers(int id) => db.Set<T1>().Where(x => x.Id == id).Select(x => EF.Property<int>(x, "SupplierId"));

        /// <summary>
        /// Passes id 0 before the insert; the helper takes the new id from the result.
        /// </summary>
        public override Task<T2> Insert(T2 model, int clientId, string clientUserId) =>
            statistics.Track(0, Suppliers, () => base.Insert(model, clientId, clientUserId), clientId, clientUserId);

        /// <summary>
        /// The model's id names the record whose supplier is read before the edit, so moving a
        /// record to another supplier updates both suppliers.
        /// </summary>
        public override Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null) =>
            statistics.Track(model.Id, Suppliers, () => base.Edit(model, clientId, clientUserId, fnChilds), clientId, clientUserId);

        /// <summary>
        /// The supplier is read before the delete, since the record is gone after it.
        /// </summary>
        public override Task<bool> Delete(int id, int clientId, string clientUserId) =>
            statistics.Track(id, Suppliers, () => base.Delete(id, clientId, clientUserId), clientId, clientUserId);
    }

    public interface ISupplierMoneyTransactionService : IBaseBusinessService<SupplierMoneyTransaction, SupplierMoneyTransactionViewModel>
    {
        Task<SearchResponseViewModel> Search(SupplierMoneyTransactionsSearchModel model, int clientId, string clientUserId);
    }

    public class SupplierMoneyTransactionService(ApplicationDbContext db, IMapper mapper, ISuppliersStatisticsHelper statistics)
        : SupplierRecordService<SupplierMoneyTransaction, SupplierMoneyTransactionViewModel>(db, mapper, statistics), ISupplierMoneyTransactionService
    {
        /// <summary>
        /// Each null filter is dropped; both date bounds are inclusive.
        /// </summary>
        public Task<SearchResponseViewModel> Search(SupplierMoneyTransactionsSearchModel model, int clientId, string clientUserId) =>
            Page<SupplierMoneyTransactionViewModel>(Query(clientId).Where(x => (model.SupplierId == null || x.SupplierId == model.SupplierId)
                && (model.FromDate == null || x.Date >= model.FromDate) && (model.ToDate == null || x.Date <= model.ToDate)), model);
    }

    public interface ISupplierBankCheckService : IBaseBusinessService<SupplierBankCheck, SupplierBankCheckViewModel>
    {
        Task<SearchResponseViewModel> Search(SupplierBankCheckSearchModel model, int clientId, string clientUserId);
    }

    public class SupplierBankCheckService(ApplicationDbContext db, IMapper mapper, ISuppliersStatisticsHelper statistics)
        : SupplierRecordService<SupplierBankCheck, SupplierBankCheckViewModel>(db, mapper, statistics), ISupplierBankCheckService
    {
        /// <summary>
        /// Filters by the check's due date, both bounds inclusive; null filters are dropped.
        /// </summary>
        public Task<SearchResponseViewModel> Search(SupplierBankCheckSearchModel model, int clientId, string clientUserId) =>
            Page<SupplierBankCheckViewModel>(Query(clientId).Where(x => (model.SupplierId == null || x.SupplierId == model.SupplierId)
                && (model.FromDueDate == null || x.DueDate >= model.FromDueDate) && (model.ToDueDate == null || x.DueDate <= model.ToDueDate)), model);
    }
}
