/*
 * Serves stock documents with their items. StockDocumentService loads items with each document and
 * searches by date, code and stock; StockLogDocumentService adds the stock log, mirroring each
 * saved document's movements there. After each successful insert or edit, the saved result is
 * mapped back to the entity and its movements replace that document's log rows. A delete clears
 * those rows, and RebuildLog writes the whole type again. The concrete services only define how
 * items move: incoming adds, outgoing subtracts, a transfer does both, and order requests move
 * nothing.
 */
using AutoMapper;
using ClientModel.StockTransactionSection;
using ClientService.StockTransactionSection.Helper;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.StockTransactionSection;

namespace ClientService.StockTransactionSection
{
    public interface IStockDocumentService<T1, T2> : IBaseBusinessService<T1, T2>
    {
        Task<SearchResponseViewModel> Search(StockDocumentSearchModel model, int clientId, string clientUserId);
    }

    /// <summary>Documents with items, read, saved, replaced and deleted with their items.</summary>
    public class StockDocumentService<T1, T2>(ApplicationDbContext db, IMapper mapper)
        : BaseBusinessService<T1, T2>(db, mapper), IStockDocumentService<T1, T2> where T1 : StockDocument where T2 : class
    {
        /// <summary>
        /// Items are included by name, so Moves, Rows and the reports see each document's items.
        /// </summary>
        protected override IQueryable<T1> Query(int clientId) => base.Query(clientId).Include("Items");

        /// <summary>The documents that name the stock.</summary>
        protected virtual IQueryable<T1> OfStock(IQueryable<T1> query, int clientStockId) => query.Where(x => x.ClientStockId == clientStockId);

        /// <summary>
        /// The plain search, with no filters beyond those in the model.
        /// </summary>
        public Task<SearchResponseViewModel> Search(StockDocumentSearchModel model, int clientId, string clientUserId) => Search(model, Query(clientId));

        /// <summary>The documents of the query in the model's date range, with its code, that name its stock.</summary>
        protected async Task<SearchResponseViewModel> Search(StockDocumentSearchModel model, IQueryable<T1> query)
        {
            // Each null filter is dropped; the date bounds are inclusive and the code must match
            // exactly.
            query = query.Where(x => (model.FromDate == null || x.Date >= model.FromDate)
                && (model.ToDate == null || x.Date <= model.ToDate) && (model.Code == null || x.Code == model.Code));
            // The stock filter goes through OfStock, which the transfer service widens to either
            // of its stocks.
            return await Page<T2>(model.ClientStockId == null ? query : OfStock(query, model.ClientStockId.Value), model);
        }
    }

    public interface IStockLogDocumentService<T1, T2> : IStockDocumentService<T1, T2>
    {
        Task RebuildLog(int clientId, string clientUserId);
    }

    /// <summary>
    /// Documents that move stock: a save replaces the document's rows in the stock log (its type is
    /// the class name), a delete removes them.
    /// </summary>
    public abstract class StockLogDocumentService<T1, T2>(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log)
        : StockDocumentService<T1, T2>(db, mapper), IStockLogDocumentService<T1, T2> where T1 : StockDocument where T2 : class
    {
        /// <summary>The document's movements: stock, product and quantity, + into the stock and - out of it.</summary>
        protected abstract IEnumerable<(int ClientStockId, int ProductId, decimal Quantity)> Moves(T1 document);

        /// <summary>
        /// One log row per movement, carrying the document's date and id.
        /// </summary>
        private IEnumerable<StockTransactionLog> Rows(T1 document) => Moves(document).Select(m => new StockTransactionLog
            { ClientStockId = m.ClientStockId, ProductId = m.ProductId, Quantity = m.Quantity, Date = document.Date, DocumentId = document.Id });

        private async Task<T2> Log(T2 result, int clientId, string clientUserId)
        {
            // A null result from the base save writes nothing to the log.
            if (result != null)
            {
                // Mapped back from the saved result, so Rows sees the id the save assigned and the
                // result's items.
                var document = mapper.Map<T1>(result);
                // The log is keyed by the class name and this one id, so an edit replaces its old
                // rows rather than adding to them.
                await log.Replace(typeof(T1).Name, [document.Id], Rows(document), clientId, clientUserId);
            }
            return result;
        }

        /// <summary>
        /// The record is saved first, so its id exists when the log rows are written.
        /// </summary>
        public override async Task<T2> Insert(T2 model, int clientId, string clientUserId) =>
            await Log(await base.Insert(model, clientId, clientUserId), clientId, clientUserId);

        public override async Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null) =>
            await Log(await base.Edit(model, clientId, clientUserId, fnChilds), clientId, clientUserId);

        public override async Task<bool> Delete(int id, int clientId, string clientUserId)
        {
            // A failed delete leaves the log untouched.
            if (!await base.Delete(id, clientId, clientUserId))
                return false;
            // An empty row list removes the document's rows.
            await log.Replace(typeof(T1).Name, [id], [], clientId, clientUserId);
            return true;
        }

        /// <summary>Writes the log rows of this document type again from its documents.</summary>
        public async Task RebuildLog(int clientId, string clientUserId) =>
            await log.Replace(typeof(T1).Name, null, (await Query(clientId).ToListAsync()).SelectMany(Rows), clientId, clientUserId);
    }

    public interface IStockIncomingService : IStockLogDocumentService<StockIncoming, StockIncomingViewModel> { }

    public class StockIncomingService(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log)
        : StockLogDocumentService<StockIncoming, StockIncomingViewModel>(db, mapper, log), IStockIncomingService
    {
        /// <summary>
        /// Each item adds its quantity to the document's stock.
        /// </summary>
        protected override IEnumerable<(int, int, decimal)> Moves(StockIncoming d) => d.Items.Select(i => (d.ClientStockId, i.ProductId, i.Quantity));
    }

    public interface IStockOutcomingService : IStockLogDocumentService<StockOutcoming, StockOutcomingViewModel> { }

    public class StockOutcomingService(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log)
        : StockLogDocumentService<StockOutcoming, StockOutcomingViewModel>(db, mapper, log), IStockOutcomingService
    {
        /// <summary>
        /// Each item takes its quantity out of the document's stock.
        /// </summary>
        protected override IEnumerable<(int, int, decimal)> Moves(StockOutcoming d) => d.Items.Select(i => (d.ClientStockId, i.ProductId, -i.Quantity));
    }

    public interface IStockTransferService : IStockLogDocumentService<StockTransfer, StockTransferViewModel> { }

    public class StockTransferService(ApplicationDbContext db, IMapper mapper, IStockTransactionLogHelper log)
        : StockLogDocumentService<StockTransfer, StockTransferViewModel>(db, mapper, log), IStockTransferService
    {
        /// <summary>
        /// A transfer belongs to both its source and its target stock.
        /// </summary>
        protected override IQueryable<StockTransfer> OfStock(IQueryable<StockTransfer> query, int clientStockId) =>
            query.Where(x => x.ClientStockId == clientStockId || x.ToClientStockId == clientStockId);

        /// <summary>
        /// Two movements per item, e.g. 4 moved from stock 1 to stock 2 gives (1, product, -4) and
        /// (2, product, 4).
        /// </summary>
        protected override IEnumerable<(int, int, decimal)> Moves(StockTransfer d) =>
            d.Items.SelectMany(i => new[] { (d.ClientStockId, i.ProductId, -i.Quantity), (d.ToClientStockId, i.ProductId, i.Quantity) });
    }

    /// <summary>Requests only: they move no stock.</summary>
    public interface IOrderRequestService : IStockDocumentService<OrderRequest, OrderRequestViewModel> { }

    /// <summary>
    /// Built on StockDocumentService rather than the log base, so saving a request writes no log
    /// rows.
    /// </summary>
    public class OrderRequestService(ApplicationDbContext db, IMapper mapper)
        : StockDocumentService<OrderRequest, OrderRequestViewModel>(db, mapper), IOrderRequestService { }
}
