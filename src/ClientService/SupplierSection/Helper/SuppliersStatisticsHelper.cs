/*
 * Keeps one figures row per supplier of a client in the SupplierStatistics table and reads it back
 * for search, a single view and a balance report. Each Update deletes the matching rows and
 * recomputes them from the supplier's money transactions, checks, purchase invoices and returns.
 * Track wraps another service's save or delete: it reads the record's suppliers, runs the change,
 * reads them again and recomputes each supplier found either time.
 */
using System.Linq.Expressions;
using ClientModel;
using ClientModel.SupplierSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.StockTransactionSection.Invoice;
using Model.SupplierSection;

namespace ClientService.SupplierSection.Helper
{
    public interface ISuppliersStatisticsHelper
    {
        Task<SearchResponseViewModel> Search(SupplierSearchModel model, int clientId, string clientUserId);
        Task<SupplierStatisticsViewModel> GetById(int supplierId, int clientId, string clientUserId);
        Task<List<SupplierStatisticsViewModel>> Update(int clientId, string clientUserId);
        Task<SupplierStatisticsViewModel> Update(int supplierId, int clientId, string clientUserId);
        Task<string> SupplierBalance(string ids, int clientId, string clientUserId);
        Task<T> Track<T>(int id, Func<int, IQueryable<int>> suppliers, Func<Task<T>> change, int clientId, string clientUserId);
    }

    /// <summary>Keeps each supplier's figures in the SupplierStatistics table.</summary>
    public class SuppliersStatisticsHelper(ApplicationDbContext db) : ISuppliersStatisticsHelper
    {

        /// <summary>
        /// A projection expression, so EF translates it into the query and reads the supplier's
        /// name through the join.
        /// </summary>
        private static readonly Expression<Func<SupplierStatistics, SupplierStatisticsViewModel>> View = x => new SupplierStatisticsViewModel
        {
            SupplierId = x.SupplierId, SupplierName = x.Supplier.Name, Purchases = x.Purchases, ReturnedPurchases = x.ReturnedPurchases,
            Paid = x.Paid, Received = x.Received, ChecksGiven = x.ChecksGiven, Balance = x.Balance
        };

        /// <summary>
        /// Every read and delete below is limited to the client's rows.
        /// </summary>
        private IQueryable<SupplierStatistics> Rows(int clientId) => db.Set<SupplierStatistics>().Where(x => x.ClientId == clientId);

        public async Task<SearchResponseViewModel> Search(SupplierSearchModel model, int clientId, string clientUserId)
        {
            // Ids of suppliers matching the term and company, kept as a subquery so the filtering
            // stays in the database.
            var suppliers = SupplierService.Filter(db.Set<Supplier>(), model).Select(x => x.Id);
            var rows = Rows(clientId).Where(x => suppliers.Contains(x.SupplierId));
            // PageIndex counts from 0: index 2 with size 10 skips 20 rows, highest supplier id
            // first.
            return new SearchResponseViewModel
            {
                Total = await rows.CountAsync(),
                List = await rows.OrderByDescending(x => x.SupplierId).Skip(model.PageIndex * model.PageSize).Take(model.PageSize).Select(View).ToListAsync()
            };
        }

        public Task<SupplierStatisticsViewModel> GetById(int supplierId, int clientId, string clientUserId) =>
            Rows(clientId).Where(x => x.SupplierId == supplierId).Select(View).FirstOrDefaultAsync();

        public async Task<List<SupplierStatisticsViewModel>> Update(int clientId, string clientUserId)
        {
            // Recomputes every supplier of the client, then lists them by code.
            await Recompute(null, clientId, clientUserId);
            return await Rows(clientId).OrderBy(x => x.Code).Select(View).ToListAsync();
        }

        /// <summary>Null when the client has no such supplier.</summary>
        public async Task<SupplierStatisticsViewModel> Update(int supplierId, int clientId, string clientUserId) =>
            await Recompute(supplierId, clientId, clientUserId) ? await GetById(supplierId, clientId, clientUserId) : null;

        /// <summary>The balance report of the comma-separated supplier ids, of every supplier when empty.</summary>
        public async Task<string> SupplierBalance(string ids, int clientId, string clientUserId)
        {
            // Empty entries are dropped, so "1,,3" gives 1 and 3; a part that is not a number
            // makes int.Parse throw.
            var list = (ids ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            // An empty list selects every row.
            var rows = await Rows(clientId).Where(x => list.Count == 0 || list.Contains(x.SupplierId)).OrderBy(x => x.Code).Select(View).ToListAsync();
            // Dated today, with one line per supplier and the summed balance as the total.
            return ReportHelper.Write(clientId, "SupplierBalance", "Suppliers' balance", new[] { ("Date", (object)DateOnly.FromDateTime(DateTime.Today)) },
                new[] { "Supplier", "Purchases", "Returned", "Paid", "Received", "Checks given", "Balance" },
                rows.Select(r => new object[] { r.SupplierName, r.Purchases, r.ReturnedPurchases, r.Paid, r.Received, r.ChecksGiven, r.Balance }),
                new[] { ("Balance", (object)rows.Sum(r => r.Balance)) });
        }

        /// <summary>
        /// Runs a save or delete of a record and brings up to date the figures of the suppliers it names
        /// before and after: suppliers gives them from the record's id (an insert's id is its result's).
        /// </summary>
        public async Task<T> Track<T>(int id, Func<int, IQueryable<int>> suppliers, Func<Task<T>> change, int clientId, string clientUserId)
        {
            // Read before the change, since after an edit or delete the record may no longer name
            // that supplier.
            var before = await suppliers(id).ToListAsync();
            var result = await change();
            // After the change, an insert's id comes from its result when that is a BaseViewModel.
            // A delete returns a bool, so its own id is used and finds nothing. Union drops a
            // supplier found both times, so it is recomputed once.
            foreach (var supplierId in before.Union(await suppliers(result is BaseViewModel v ? v.Id : id).ToListAsync()))
                await Update(supplierId, clientId, clientUserId);
            return result;
        }

        /// <summary>Writes anew the figures of the client's suppliers (or of one); false when there is none.</summary>
        private async Task<bool> Recompute(int? supplierId, int clientId, string clientUserId)
        {
            // ExecuteDeleteAsync removes the old rows at once in the database, without waiting for
            // SaveChanges; the rows are then written anew.
            await Rows(clientId).Where(x => supplierId == null || x.SupplierId == supplierId).ExecuteDeleteAsync();
            // These stay queries, so the sums below run as subqueries of a single database query.
            var money = db.Set<SupplierMoneyTransaction>().Where(x => x.ClientId == clientId);
            var checks = db.Set<SupplierBankCheck>().Where(x => x.ClientId == clientId);
            var purchases = db.Set<PurchaseInvoice>().Where(x => x.ClientId == clientId);
            var returns = db.Set<ReturnedPurchaseInvoice>().Where(x => x.ClientId == clientId);
            // Purchases and returns are valued as item quantity times unit price; a return counts
            // for a supplier through its purchase invoice.
            var rows = await db.Set<Supplier>().Where(x => x.ClientId == clientId && (supplierId == null || x.Id == supplierId)).Select(s => new SupplierStatistics
            {
                SupplierId = s.Id, Code = s.Code, ClientId = clientId, CreateUserId = clientUserId,
                Paid = money.Where(x => x.SupplierId == s.Id && !x.IsReceived).Sum(x => x.Amount),
                Received = money.Where(x => x.SupplierId == s.Id && x.IsReceived).Sum(x => x.Amount),
                ChecksGiven = checks.Where(x => x.SupplierId == s.Id).Sum(x => x.Amount),
                Purchases = purchases.Where(x => x.SupplierId == s.Id).SelectMany(x => x.Items).Sum(x => x.Quantity * x.UnitPrice),
                ReturnedPurchases = returns.Where(x => purchases.Any(p => p.Id == x.PurchaseInvoiceId && p.SupplierId == s.Id))
                    .SelectMany(x => x.Items).Sum(x => x.Quantity * x.UnitPrice)
            }).ToListAsync();
            foreach (var row in rows)
            {
                // The creation time is set here in UTC, since the database query does not fill it.
                row.CreateDate = DateTime.UtcNow;
                // E.g. purchases 1000, returned 100, paid 500, received 50 and checks 200 give
                // 1000 - 100 - 500 + 50 - 200 = 250.
                row.Balance = row.Purchases - row.ReturnedPurchases - row.Paid + row.Received - row.ChecksGiven;
            }
            // The old rows are already deleted, so saving these leaves one row per supplier.
            db.AddRange(rows);
            await db.SaveChangesAsync();
            // False when no supplier of the client matched; the delete has still run.
            return rows.Count > 0;
        }
    }
}
