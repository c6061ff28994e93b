/*
 * Saves purchase invoices, sales bills and the returns of each, writing every item as a stock
 * movement through the shared stock-log base, and draws their PDF reports. InvoiceService sets
 * each movement's sign. When it is given a statistics helper, it wraps insert, edit and delete in
 * the helper's Track, so the suppliers named before and after the change get their figures
 * recomputed. ReturnService checks each return against its original first: Returnable subtracts
 * what the original's other returns took, and Fits refuses a save whose per-product quantities
 * exceed what is left. The four concrete services choose the sign, the supplier lookup, the search
 * filters and the report's party lines.
 */
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using AutoMapper;
using ClientModel.StockTransactionSection.Invoice;
using ClientModel.StockTransactionSection.Sales;
using ClientService.StockTransactionSection.Helper;
using ClientService.SupplierSection.Helper;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.CustomerSection;
using Model.ProductSection;
using Model.SellerSection;
using Model.StockTransactionSection.Invoice;
using Model.StockTransactionSection.Sales;
using Model.SupplierSection;

namespace ClientService.StockTransactionSection
{
    /// <summary>
    /// Purchase and sales documents with their items; a save writes their movements in the stock log:
    /// each item's quantity into the document's stock (Sign 1) or out of it (Sign -1).
    /// </summary>
    public abstract class InvoiceService<T1, T2, TItem>(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log, ISuppliersStatisticsHelper statistics = null)
        : StockLogDocumentService<T1, T2>(db, mapper, log) where T1 : InvoiceDocument<TItem> where T2 : class where TItem : InvoiceItem
    {
        /// <summary>
        /// Multiplies each item's quantity in Moves: 1 for documents that bring goods into the
        /// stock, -1 for those that take them out.
        /// </summary>
        protected abstract int Sign { get; }

        /// <summary>The suppliers whose figures the document of the id counts: a save or delete brings them up to date.</summary>
        protected virtual IQueryable<int> Suppliers(int id) => null;

        /// <summary>
        /// With no statistics helper (the sales services pass none) the change just runs. Otherwise
        /// the helper reads the suppliers of the id through Suppliers before and after the change.
        /// Both services that pass a helper override Suppliers, whose base version returns null.
        /// </summary>
        private Task<T> Track<T>(int id, Func<Task<T>> change, int clientId, string clientUserId) =>
            statistics == null ? change() : statistics.Track(id, Suppliers, change, clientId, clientUserId);

        /// <summary>
        /// Passes id 0 because the new record has no id yet, so the helper takes the after-ids from
        /// the saved result.
        /// </summary>
        public override Task<T2> Insert(T2 model, int clientId, string clientUserId) =>
            Track(0, () => base.Insert(model, clientId, clientUserId), clientId, clientUserId);

        /// <summary>
        /// The view model is mapped to the entity only to read its Id, which names the record whose
        /// suppliers are read before the edit.
        /// </summary>
        public override Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null) =>
            Track(mapper.Map<T1>(model).Id, () => base.Edit(model, clientId, clientUserId, fnChilds), clientId, clientUserId);

        /// <summary>
        /// After a delete the record's suppliers can no longer be read, so the helper updates the
        /// ones it read before the delete.
        /// </summary>
        public override Task<bool> Delete(int id, int clientId, string clientUserId) =>
            Track(id, () => base.Delete(id, clientId, clientUserId), clientId, clientUserId);

        /// <summary>
        /// One movement per item, all in the document's stock: with Sign -1, an item of quantity 5
        /// becomes (stock, product, -5).
        /// </summary>
        protected override IEnumerable<(int, int, decimal)> Moves(T1 d) => d.Items.Select(i => (d.ClientStockId, i.ProductId, Sign * i.Quantity));

        /// <summary>
        /// Reads the entity's "Name" column by name, so T must map one; the result is null when no
        /// row has the id.
        /// </summary>
        protected Task<string> Name<T>(int? id) where T : BaseEntity =>
            db.Set<T>().Where(x => x.Id == id).Select(x => EF.Property<string>(x, "Name")).FirstOrDefaultAsync();

        /// <summary>The report's header lines that name the document's parties.</summary>
        protected virtual async Task<List<(string, object)>> Parties(T1 d) => [];

        /// <summary>The PDF of the document (null when there is none), on pages of that size.</summary>
        protected async Task<string> Report(int id, int clientId, string form, double width, double height)
        {
            // Query includes the items, which the report rows below need; an unknown id gives no
            // report.
            var d = await Query(clientId).FirstOrDefaultAsync(x => x.Id == id);
            if (d == null)
                return null;
            // Product names keyed by id; a product missing from it gets a null name in its row.
            var products = await Names<Product>(clientId);
            // Each row's price is quantity times unit price, e.g. 3 at 2.50 gives 7.50.
            var rows = d.Items.Select(i => new object[] { products.GetValueOrDefault(i.ProductId), i.Quantity, i.UnitPrice, i.Quantity * i.UnitPrice });
            // The stock and branch are shown by their ids; the concrete type's party lines follow.
            var header = new List<(string, object)> { ("Code", d.Code), ("Date", d.Date), ("Stock", d.ClientStockId), ("Branch", d.ClientBranchId) };
            header.AddRange(await Parties(d));
            // The title puts a space before each inner capital, e.g. ReturnedSalesBill becomes
            // "Returned Sales Bill". The file name joins type, id and form, e.g. SalesBill-12-A5.
            // The total line shows the document's stored Total, not a sum of the rows.
            return ReportHelper.Write(clientId, $"{typeof(T1).Name}-{id}{form}", Regex.Replace(typeof(T1).Name, "(?<=.)([A-Z])", " $1"),
                header, ["Product", "Quantity", "Unit price", "Price"], rows, [("Total", d.Total)], width, height);
        }

        /// <summary>
        /// The A4 form, with no suffix on the file name.
        /// </summary>
        public Task<string> ExportReport(int id, int clientId, string clientUserId) =>
            Report(id, clientId, "", ReportHelper.A4Width, ReportHelper.A4Height);
    }

    /// <summary>
    /// Returns of a purchase invoice or a sales bill (TO): each product's quantity may not pass
    /// what is still returnable of it, or the return is not saved.
    /// </summary>
    public abstract class ReturnService<T1, T2, TItem, TO, TOItem>(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log, ISuppliersStatisticsHelper statistics = null)
        : InvoiceService<T1, T2, TItem>(db, mapper, log, statistics) where T1 : InvoiceDocument<TItem> where T2 : class where TItem : InvoiceItem
        where TO : InvoiceDocument<TOItem> where TOItem : InvoiceItem
    {
        /// <summary>
        /// The name of the return's foreign key to its original, e.g. PurchaseInvoiceId. It is read
        /// by name in the queries below, so each return type must map such an int property.
        /// </summary>
        private static readonly string Key = typeof(TO).Name + "Id";

        /// <summary>The original with each item's quantity still returnable: bought or sold, less what its returns but this one took.</summary>
        protected async Task<TO> Returnable(Expression<Func<TO, bool>> which, int returnId, int clientId)
        {
            // Loaded without tracking, so the quantities lowered below are never written back by a
            // later SaveChanges.
            var o = await db.Set<TO>().AsNoTracking().Include(x => x.Items).Where(x => x.ClientId == clientId).FirstOrDefaultAsync(which);
            // Every item of the original's other returns. A returnId of 0 counts all of them; a
            // real id leaves out the return being edited, so its old quantities don't count
            // against it.
            if (o != null)
                foreach (var r in await Query(clientId).AsNoTracking().Where(x => EF.Property<int>(x, Key) == o.Id && x.Id != returnId).SelectMany(x => x.Items).ToListAsync())
                    foreach (var i in o.Items.Where(i => i.ProductId == r.ProductId))
                    {
                        // Takes each return item's quantity from the original's lines of the same
                        // product in turn, never below zero: lines of 4 and 3 with a return of 5
                        // are left at 0 and 2.
                        var taken = Math.Min(i.Quantity, r.Quantity);
                        (i.Quantity, r.Quantity) = (i.Quantity - taken, r.Quantity - taken);
                    }
            // Null when no original of the client matches.
            return o;
        }

        /// <summary>
        /// True only when the original exists and, for each product, the return's summed quantity
        /// is at most what is left of it across the original's lines. A product not on the original
        /// has 0 left, so any quantity of it fails.
        /// </summary>
        private async Task<bool> Fits(T2 model, int clientId)
        {
            var r = mapper.Map<T1>(model);
            // The original's id comes from the mapped return's foreign key through the Key name.
            // Passing r.Id leaves this return out of the used quantities, so an edit is checked by
            // its new figures only.
            var o = await Returnable(x => x.Id == (int)db.Entry(r).Property(Key).CurrentValue, r.Id, clientId);
            // E.g. with 2 left of a product, two return lines of 1 and 2 sum to 3 and fail.
            return o != null && r.Items.GroupBy(i => i.ProductId).All(g => g.Sum(i => i.Quantity) <= o.Items.Where(i => i.ProductId == g.Key).Sum(i => i.Quantity));
        }

        /// <summary>
        /// A return that doesn't fit returns null before anything is saved, logged or tracked.
        /// </summary>
        public override async Task<T2> Insert(T2 model, int clientId, string clientUserId) =>
            await Fits(model, clientId) ? await base.Insert(model, clientId, clientUserId) : null;

        /// <summary>
        /// An edit gets the same check, counted against the other returns only.
        /// </summary>
        public override async Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null) =>
            await Fits(model, clientId) ? await base.Edit(model, clientId, clientUserId, fnChilds) : null;
    }

    public interface IPurchaseInvoiceService : IStockLogDocumentService<PurchaseInvoice, PurchaseInvoiceViewModel>
    {
        Task<SearchResponseViewModel> Search(PurchaseInvoiceSearchModel model, int clientId, string clientUserId);
        Task<string> ExportReport(int id, int clientId, string clientUserId);
    }

    public class PurchaseInvoiceService(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log, ISuppliersStatisticsHelper statistics)
        : InvoiceService<PurchaseInvoice, PurchaseInvoiceViewModel, PurchaseInvoiceItem>(db, mapper, log, statistics), IPurchaseInvoiceService
    {
        /// <summary>
        /// A purchase brings its items into the stock.
        /// </summary>
        protected override int Sign => 1;

        /// <summary>
        /// The invoice's supplier as stored: read before an edit it is the old one, after it the
        /// new one, so a change of supplier updates both.
        /// </summary>
        protected override IQueryable<int> Suppliers(int id) => db.Set<PurchaseInvoice>().Where(x => x.Id == id).Select(x => x.SupplierId);

        /// <summary>
        /// A null SupplierId drops the supplier filter; the date, code and stock filters come from
        /// the shared Search.
        /// </summary>
        public Task<SearchResponseViewModel> Search(PurchaseInvoiceSearchModel m, int clientId, string clientUserId) =>
            Search(m, Query(clientId).Where(x => m.SupplierId == null || x.SupplierId == m.SupplierId));

        /// <summary>
        /// The name is null when the supplier is not found.
        /// </summary>
        protected override async Task<List<(string, object)>> Parties(PurchaseInvoice d) => [("Supplier", await Name<Supplier>(d.SupplierId))];
    }

    public interface IReturnedPurchaseInvoiceService : IStockLogDocumentService<ReturnedPurchaseInvoice, ReturnedPurchaseInvoiceViewModel>
    {
        Task<PurchaseInvoiceViewModel> CheckReturnedPurchaseInvoice(int purchaseInvoiceCode, int clientBranchId, int clientId, string clientUserId);
        Task<SearchResponseViewModel> Search(ReturnedPurchaseInvoiceSearchModel model, int clientId, string clientUserId);
    }

    public class ReturnedPurchaseInvoiceService(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log, ISuppliersStatisticsHelper statistics)
        : ReturnService<ReturnedPurchaseInvoice, ReturnedPurchaseInvoiceViewModel, ReturnedPurchaseInvoiceItem, PurchaseInvoice, PurchaseInvoiceItem>(db, mapper, log, statistics),
        IReturnedPurchaseInvoiceService
    {
        /// <summary>
        /// A return to the supplier takes the items out of the stock.
        /// </summary>
        protected override int Sign => -1;

        /// <summary>
        /// The supplier of the purchase invoice the return points to, since the return holds no
        /// supplier of its own.
        /// </summary>
        protected override IQueryable<int> Suppliers(int id) =>
            db.Set<PurchaseInvoice>().Where(p => db.Set<ReturnedPurchaseInvoice>().Any(x => x.Id == id && x.PurchaseInvoiceId == p.Id)).Select(p => p.SupplierId);

        /// <summary>
        /// Finds the invoice by code and branch and shows what is still returnable; returnId 0
        /// subtracts all of its existing returns.
        /// </summary>
        public async Task<PurchaseInvoiceViewModel> CheckReturnedPurchaseInvoice(int code, int clientBranchId, int clientId, string clientUserId) =>
            mapper.Map<PurchaseInvoiceViewModel>(await Returnable(x => x.Code == code && x.ClientBranchId == clientBranchId, 0, clientId));

        /// <summary>
        /// Filters by supplier through the invoice being returned.
        /// </summary>
        public Task<SearchResponseViewModel> Search(ReturnedPurchaseInvoiceSearchModel m, int clientId, string clientUserId) =>
            Search(m, Query(clientId).Where(x => m.SupplierId == null || db.Set<PurchaseInvoice>().Any(i => i.Id == x.PurchaseInvoiceId && i.SupplierId == m.SupplierId)));
    }

    public interface ISalesBillService : IStockLogDocumentService<SalesBill, SalesBillViewModel>
    {
        Task<SearchResponseViewModel> Search(SalesBillSearchModel model, int clientId, string clientUserId);
        Task<string> ExportReport(int id, int clientId, string clientUserId);
        Task<string> ExportA5Report(int id, int clientId, string clientUserId);
        Task<string> ExportReceiptReport(int id, int clientId, string clientUserId);
    }

    /// <summary>
    /// No statistics helper is passed, so saves of bills run without supplier tracking.
    /// </summary>
    public class SalesBillService(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log)
        : InvoiceService<SalesBill, SalesBillViewModel, SalesBillItem>(db, mapper, log), ISalesBillService
    {
        /// <summary>
        /// A sale takes the items out of the stock.
        /// </summary>
        protected override int Sign => -1;

        /// <summary>
        /// Each null filter is dropped; when both are given, both must match.
        /// </summary>
        public Task<SearchResponseViewModel> Search(SalesBillSearchModel m, int clientId, string clientUserId) =>
            Search(m, Query(clientId).Where(x => (m.CustomerId == null || x.CustomerId == m.CustomerId) && (m.SellerId == null || x.SellerId == m.SellerId)));

        protected override async Task<List<(string, object)>> Parties(SalesBill d) =>
            [("Customer", await Name<Customer>(d.CustomerId)), ("Seller", await Name<Seller>(d.SellerId))];

        /// <summary>
        /// The A5 form; its suffix keeps its file apart from the A4 file of the same bill.
        /// </summary>
        public Task<string> ExportA5Report(int id, int clientId, string clientUserId) =>
            Report(id, clientId, "-A5", ReportHelper.A5Width, ReportHelper.A5Height);

        /// <summary>
        /// Receipt width, with 0 passed as the height.
        /// </summary>
        public Task<string> ExportReceiptReport(int id, int clientId, string clientUserId) =>
            Report(id, clientId, "-Receipt", ReportHelper.ReceiptWidth, 0);
    }

    public interface IReturnedSalesBillService : IStockLogDocumentService<ReturnedSalesBill, ReturnedSalesBillViewModel>
    {
        Task<SalesBillViewModel> CheckReturnedSalesBill(int salesBillCode, int clientBranchId, int clientId, string clientUserId);
        Task<string> ExportReport(int id, int clientId, string clientUserId);
        Task<SearchResponseViewModel> Search(ReturnedSalesBillSearchModel model, int clientId, string clientUserId);
    }

    public class ReturnedSalesBillService(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log)
        : ReturnService<ReturnedSalesBill, ReturnedSalesBillViewModel, ReturnedSalesBillItem, SalesBill, SalesBillItem>(db, mapper, log), IReturnedSalesBillService
    {
        /// <summary>
        /// Returned goods come back into the stock.
        /// </summary>
        protected override int Sign => 1;

        public async Task<SalesBillViewModel> CheckReturnedSalesBill(int code, int clientBranchId, int clientId, string clientUserId) =>
            mapper.Map<SalesBillViewModel>(await Returnable(x => x.Code == code && x.ClientBranchId == clientBranchId, 0, clientId));

        /// <summary>
        /// With neither customer nor seller given, every return passes; otherwise its sales bill
        /// must match each filter that is given.
        /// </summary>
        public Task<SearchResponseViewModel> Search(ReturnedSalesBillSearchModel m, int clientId, string clientUserId) =>
            Search(m, Query(clientId).Where(x => (m.CustomerId == null && m.SellerId == null) || db.Set<SalesBill>().Any(b => b.Id == x.SalesBillId
                && (m.CustomerId == null || b.CustomerId == m.CustomerId) && (m.SellerId == null || b.SellerId == m.SellerId))));

        protected override async Task<List<(string, object)>> Parties(ReturnedSalesBill d)
        {
            // The return holds only the bill's id, so the bill is loaded for its code, customer
            // and seller; when it is missing, these lines show null.
            var bill = await db.Set<SalesBill>().FirstOrDefaultAsync(x => x.Id == d.SalesBillId);
            return [("Sales bill", bill?.Code), ("Customer", await Name<Customer>(bill?.CustomerId)), ("Seller", await Name<Seller>(bill?.SellerId))];
        }
    }
}
