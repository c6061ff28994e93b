/*
 * Keeps a per-stock, per-product balance table derived from the stock transaction log.
 * StockTransactionLogHelper.Replace swaps a document type's log rows and saves them. It then
 * passes both the removed and the added rows to StockTransactionStatisticsHelper.Update, which
 * deletes the balances of those stocks and products and rebuilds them by summing the log. Because
 * Update reads the log from the database, Replace must save before calling it; a stock and product
 * left with no log rows end with no balance row rather than a zero.
 */
using AutoMapper;
using ClientModel.StockTransactionSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.StockTransactionSection;

namespace ClientService.StockTransactionSection.Helper
{
    public interface IStockTransactionStatisticsHelper
    {
        /// <summary>Sets the balances of the stocks and products of these rows to the sums of the log (every balance when null).</summary>
        Task Update(IEnumerable<StockQuantity> rows, int clientId);
        Task<List<StockBalanceViewModel>> Recalculate(int clientId, string clientUserId);
        Task<SearchResponseViewModel> Search(StockTransactionReportSearchModel model, int clientId, string clientUserId);
    }

    /// <summary>The balance of each product in each stock, kept as the sum of its rows in the stock log.</summary>
    public class StockTransactionStatisticsHelper : BaseBusinessService<StockBalance, StockBalanceViewModel>, IStockTransactionStatisticsHelper
    {
        public StockTransactionStatisticsHelper(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        public async Task Update(IEnumerable<StockQuantity> rows, int clientId)
        {
            // Null rows leave both lists null and Touched returns the query unfiltered; an empty
            // sequence gives empty lists and touches nothing.
            var stocks = rows?.Select(x => x.ClientStockId).Distinct().ToList();
            var products = rows?.Select(x => x.ProductId).Distinct().ToList();
            // Stocks and products are filtered as two independent lists, so every pair of a listed
            // stock and a listed product is rebuilt. Example: rows (S1, P1) and (S2, P2) also
            // recompute (S1, P2) and (S2, P1), each summed again from the log.
            IQueryable<T> Touched<T>(IQueryable<T> query) where T : StockQuantity =>
                rows == null ? query : query.Where(x => stocks.Contains(x.ClientStockId) && products.Contains(x.ProductId));

            // ExecuteDeleteAsync deletes at once in the database, apart from the SaveChangesAsync
            // that inserts the new sums.
            await Touched(Query(clientId)).ExecuteDeleteAsync();
            // Grouping and summing run in the database; each stock and product pair that has log
            // rows gets one new balance.
            db.AddRange(await Touched(db.Set<StockTransactionLog>().Where(x => x.ClientId == clientId))
                .GroupBy(x => new { x.ClientStockId, x.ProductId })
                .Select(g => new StockBalance { ClientId = clientId, ClientStockId = g.Key.ClientStockId, ProductId = g.Key.ProductId, Quantity = g.Sum(x => x.Quantity), CreateDate = DateTime.UtcNow })
                .ToListAsync());
            await db.SaveChangesAsync();
        }

        public async Task<List<StockBalanceViewModel>> Recalculate(int clientId, string clientUserId)
        {
            // Null rows rebuild every balance of the client.
            await Update(null, clientId);
            return await GetAll(clientId, clientUserId);
        }

        /// <summary>
        /// Each filter is skipped when its value is null.
        /// </summary>
        public async Task<SearchResponseViewModel> Search(StockTransactionReportSearchModel model, int clientId, string clientUserId) =>
            await Page<StockBalanceViewModel>(Query(clientId).Where(x => (model.ClientStockId == null || x.ClientStockId == model.ClientStockId)
                && (model.ProductId == null || x.ProductId == model.ProductId)), model);
    }

    public interface IStockTransactionLogHelper
    {
        /// <summary>
        /// Replaces the log rows of these documents of the type (of every document of the type when
        /// documentIds is null) by the rows given, and brings the balances they touch in step.
        /// </summary>
        Task Replace(string documentType, int[] documentIds, IEnumerable<StockTransactionLog> rows, int clientId, string clientUserId);
        Task<SearchResponseViewModel> Search(StockTransactionReportSearchModel model, int clientId, string clientUserId);
    }

    /// <summary>The stock log: one row for each movement of a product in a stock by a document.</summary>
    public class StockTransactionLogHelper : BaseBusinessService<StockTransactionLog, StockTransactionLogViewModel>, IStockTransactionLogHelper
    {
        /// <summary>
        /// Called after each Replace to bring balances in step with the log.
        /// </summary>
        private readonly IStockTransactionStatisticsHelper statistics;

        public StockTransactionLogHelper(ApplicationDbContext db, IMapper mapper, IStockTransactionStatisticsHelper statistics) : base(db, mapper)
        {
            this.statistics = statistics;
        }

        public async Task Replace(string documentType, int[] documentIds, IEnumerable<StockTransactionLog> rows, int clientId, string clientUserId)
        {
            var old = Query(clientId).Where(x => x.DocumentType == documentType);
            // With documentIds null every row of the type is taken; the rows are loaded so they
            // can be removed through the context and passed to Update.
            var removed = await (documentIds == null ? old : old.Where(x => documentIds.Contains(x.DocumentId))).ToListAsync();
            // Materialised once, so the same row objects are stamped, added and passed to Update.
            var added = rows.ToList();
            // Client, document type and create stamp are set from the arguments; each row's
            // DocumentId, stock, product and quantity come from the caller.
            foreach (var row in added)
                (row.ClientId, row.DocumentType, row.CreateUserId, row.CreateDate) = (clientId, documentType, clientUserId, DateTime.UtcNow);
            db.RemoveRange(removed);
            db.AddRange(added);
            // Saved before Update, which sums the log from the database and so must see these
            // rows.
            await db.SaveChangesAsync();
            // Removed rows are included so that a stock and product whose rows all went away also
            // get their balance rebuilt, which here means deleted.
            await statistics.Update(removed.Concat(added), clientId);
        }

        /// <summary>
        /// Both date bounds are inclusive and compared with the full date and time.
        /// </summary>
        public async Task<SearchResponseViewModel> Search(StockTransactionReportSearchModel model, int clientId, string clientUserId) =>
            await Page<StockTransactionLogViewModel>(Query(clientId).Where(x => (model.ClientStockId == null || x.ClientStockId == model.ClientStockId)
                && (model.ProductId == null || x.ProductId == model.ProductId)
                && (model.FromDate == null || x.Date >= model.FromDate) && (model.ToDate == null || x.Date <= model.ToDate)), model);
    }
}
