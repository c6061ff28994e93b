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

        private Task<int?> SupplierOf(int id, int clientId) =>
            Query(clientId).Where(x => x.Id == id).Select(x => (int?)EF.Property<int>(x, "SupplierId")).FirstOrDefaultAsync();

        private async Task Refresh(int clientId, string clientUserId, params int?[] supplierIds)
        {
            foreach (var id in supplierIds.Where(x => x != null).Distinct())
                await statistics.Update(id.Value, clientId, clientUserId);
        }

        public override async Task<T2> Insert(T2 model, int clientId, string clientUserId)
        {
            var result = await base.Insert(model, clientId, clientUserId);
            await Refresh(clientId, clientUserId, await SupplierOf(result.Id, clientId));
            return result;
        }

        public override async Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null)
        {
            var before = await SupplierOf(model.Id, clientId);
            var result = await base.Edit(model, clientId, clientUserId, fnChilds);
            await Refresh(clientId, clientUserId, before, await SupplierOf(model.Id, clientId));
            return result;
        }

        public override async Task<bool> Delete(int id, int clientId, string clientUserId)
        {
            var before = await SupplierOf(id, clientId);
            var result = await base.Delete(id, clientId, clientUserId);
            await Refresh(clientId, clientUserId, before);
            return result;
        }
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
