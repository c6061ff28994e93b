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
    /// <summary>
    /// The services of records that carry a SupplierId: each save or delete brings the figures of the
    /// supplier before and after it up to date.
    /// </summary>
    public class SupplierRecordService<T1, T2> : BaseBusinessService<T1, T2> where T1 : BaseEntity where T2 : BaseViewModel
    {
        protected readonly ISuppliersStatisticsHelper statistics;

        public SupplierRecordService(ApplicationDbContext db, IMapper mapper, ISuppliersStatisticsHelper statistics) : base(db, mapper)
        {
            this.statistics = statistics;
        }

        private IQueryable<int> Suppliers(int id) => db.Set<T1>().Where(x => x.Id == id).Select(x => EF.Property<int>(x, "SupplierId"));

        public override Task<T2> Insert(T2 model, int clientId, string clientUserId) =>
            statistics.Track(0, Suppliers, () => base.Insert(model, clientId, clientUserId), clientId, clientUserId);

        public override Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null) =>
            statistics.Track(model.Id, Suppliers, () => base.Edit(model, clientId, clientUserId, fnChilds), clientId, clientUserId);

        public override Task<bool> Delete(int id, int clientId, string clientUserId) =>
            statistics.Track(id, Suppliers, () => base.Delete(id, clientId, clientUserId), clientId, clientUserId);
    }

    public interface ISupplierMoneyTransactionService : IBaseBusinessService<SupplierMoneyTransaction, SupplierMoneyTransactionViewModel>
    {
        Task<SearchResponseViewModel> Search(SupplierMoneyTransactionsSearchModel model, int clientId, string clientUserId);
    }

    public class SupplierMoneyTransactionService : SupplierRecordService<SupplierMoneyTransaction, SupplierMoneyTransactionViewModel>, ISupplierMoneyTransactionService
    {
        public SupplierMoneyTransactionService(ApplicationDbContext db, IMapper mapper, ISuppliersStatisticsHelper statistics) : base(db, mapper, statistics) { }

        public Task<SearchResponseViewModel> Search(SupplierMoneyTransactionsSearchModel model, int clientId, string clientUserId) =>
            Page<SupplierMoneyTransactionViewModel>(Query(clientId).Where(x => (model.SupplierId == null || x.SupplierId == model.SupplierId)
                && (model.FromDate == null || x.Date >= model.FromDate) && (model.ToDate == null || x.Date <= model.ToDate)), model);
    }

    public interface ISupplierBankCheckService : IBaseBusinessService<SupplierBankCheck, SupplierBankCheckViewModel>
    {
        Task<SearchResponseViewModel> Search(SupplierBankCheckSearchModel model, int clientId, string clientUserId);
    }

    public class SupplierBankCheckService : SupplierRecordService<SupplierBankCheck, SupplierBankCheckViewModel>, ISupplierBankCheckService
    {
        public SupplierBankCheckService(ApplicationDbContext db, IMapper mapper, ISuppliersStatisticsHelper statistics) : base(db, mapper, statistics) { }

        public Task<SearchResponseViewModel> Search(SupplierBankCheckSearchModel model, int clientId, string clientUserId) =>
            Page<SupplierBankCheckViewModel>(Query(clientId).Where(x => (model.SupplierId == null || x.SupplierId == model.SupplierId)
                && (model.FromDueDate == null || x.DueDate >= model.FromDueDate) && (model.ToDueDate == null || x.DueDate <= model.ToDueDate)), model);
    }
}
