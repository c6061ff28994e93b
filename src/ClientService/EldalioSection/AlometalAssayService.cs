using AutoMapper;
using ClientModel.EldalioSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.CustomerSection;
using Model.EldalioSection;

namespace ClientService.EldalioSection
{
    public interface IAlometalAssayService<T1, T2> : IBaseBusinessService<T1, T2>
    {
        Task<SearchResponseViewModel> Search(AssaySearchModel model, int clientId, string clientUserId);
        Task<string> ExportReport(int id, int clientId, string clientUserId);
    }

    /// <summary>
    /// What the Securit, RS and Handler assays share: each save prices the lines from the price list,
    /// and one that it cannot price refuses the save (null); the search of their SV_ rows; the report.
    /// </summary>
    public abstract class AlometalAssayService<T1, T2, TRow, TRowModel> : BaseBusinessService<T1, T2>, IAlometalAssayService<T1, T2>
        where T1 : BaseEntity, IAlometalAssay where T2 : class where TRow : SV_Assay, new()
    {
        protected readonly IAlometalAssayReportHelper helper;

        protected AlometalAssayService(ApplicationDbContext db, IMapper mapper, IAlometalAssayReportHelper helper) : base(db, mapper)
        {
            this.helper = helper;
        }

        /// <summary>Prices the model's lines and its total; false when one has no price.</summary>
        protected abstract Task<bool> Price(T2 model, int clientId);

        protected abstract Task<string> Report(T1 assay);

        /// <summary>Gives each line its price and total and returns their sum; null when one has no price.</summary>
        protected static decimal? Price<TLine>(List<TLine> lines, Func<TLine, decimal?> price, Func<TLine, decimal, decimal> total) where TLine : IAssayLine
        {
            foreach (var line in lines)
                if (price(line) is decimal p)
                    (line.Price, line.TotalPrice) = (p, total(line, p));
                else
                    return null;
            return lines.Sum(l => l.TotalPrice);
        }

        public override async Task<T2> Insert(T2 model, int clientId, string clientUserId) =>
            await Price(model, clientId) ? await base.Insert(model, clientId, clientUserId) : null;

        public override async Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null) =>
            await Price(model, clientId) ? await base.Edit(model, clientId, clientUserId) : null;

        /// <summary>Rows of the client's assays of the model's customer, status and dates, newest first.</summary>
        public Task<SearchResponseViewModel> Search(AssaySearchModel m, int clientId, string clientUserId) =>
            Page<TRow, TRowModel>(base.Query(clientId).Where(x => (m.CustomerId == null || x.CustomerId == m.CustomerId)
                && (m.AssayStatusId == null || x.AssayStatusId == m.AssayStatusId) && (m.FromDate == null || x.Date >= m.FromDate) && (m.ToDate == null || x.Date <= m.ToDate)),
                x => new TRow { Id = x.Id, Code = x.Code, Date = x.Date, CustomerId = x.CustomerId, AssayStatusId = x.AssayStatusId, TotalPrice = x.TotalPrice,
                    CustomerName = db.Set<Customer>().Where(c => c.Id == x.CustomerId).Select(c => c.Name).FirstOrDefault() }, m);

        public async Task<string> ExportReport(int id, int clientId, string clientUserId) =>
            await Query(clientId).FirstOrDefaultAsync(x => x.Id == id) is T1 assay ? await Report(assay) : null;
    }
}
