/*
 * Serves a client's products: paged search and term lookup over name and barcode, the latest
 * barcode of a category, and a lock that blocks edits until RemoveLock clears it.
 * ProductPriceService extends ProductService to work on price sheets, reusing its Filter, Query
 * and WithPrices. WithPrices gives each sheet one price per price type of the client. PriceRow
 * finds or adds the tracked row for a product and type, so several updates in one call land on the
 * same row before a single SaveChangesAsync.
 */
using AutoMapper;
using ClientModel.ProductSection;
using ClientModel.SellerSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.ProductSection;
using Model.StockTransactionSection;

namespace ClientService.ProductSection
{
    public interface IProductService : IBaseBusinessService<Product, ProductViewModel>
    {
        Task<SearchResponseViewModel> Search(ProductSearchModel model, int clientId, string clientUserId);
        Task<List<ProductSheetViewModel>> SearchByTrem(string term, int? productCategoryId, string includeIds, int? clientStockId, bool includePrices, int clientId, string clientUserId);
        Task<string> GetLastBarCode(int productCategoryId, int clientId, string clientUserId);
        Task<bool> RemoveLock(int productId, int clientId, string clientUserId);
    }

    public class ProductService : BaseBusinessService<Product, ProductViewModel>, IProductService
    {
        public ProductService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>The products whose name or barcode holds the term (any, when empty), in the category if one is given.</summary>
        protected IQueryable<Product> Filter(int clientId, string term, int? categoryId) => Query(clientId).Where(x =>
            (string.IsNullOrEmpty(term) || x.Name.Contains(term) || x.BarCode.Contains(term)) && (categoryId == null || x.ProductCategoryId == categoryId));

        /// <summary>
        /// Virtual so ProductPriceService can page the same filter as price sheets.
        /// </summary>
        public virtual Task<SearchResponseViewModel> Search(ProductSearchModel model, int clientId, string clientUserId) =>
            Page<ProductViewModel>(Filter(clientId, model.Term, model.ProductCategoryId), model);

        /// <summary>The products a non-empty term finds (in the category), and those of includeIds whatever their category.</summary>
        public async Task<List<ProductSheetViewModel>> SearchByTrem(string term, int? productCategoryId, string includeIds, int? clientStockId, bool includePrices, int clientId, string clientUserId)
        {
            // Comma-separated ids; empty entries are skipped, and a part that is not an integer
            // makes int.Parse throw. Example: "3,,8" gives 3 and 8.
            var ids = (includeIds ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            // The Where on term turns the term side off when the term is empty, so an empty term
            // returns only the included ids instead of every product; Union drops a product found
            // both ways, and the result is ordered by Code.
            var list = mapper.Map<List<ProductSheetViewModel>>(await Filter(clientId, term, productCategoryId).Where(x => term != null && term != "")
                .Union(Query(clientId).Where(x => ids.Contains(x.Id))).OrderBy(x => x.Code).ToListAsync());
            // Without a stock id this step is skipped and Balance keeps whatever the mapping gave
            // it.
            if (clientStockId != null)
            {
                // Each product's balance in that stock, from the stock section's balance table (0 where it has none).
                var balances = await db.Set<StockBalance>().Where(x => x.ClientId == clientId && x.ClientStockId == clientStockId).ToDictionaryAsync(x => x.ProductId, x => x.Quantity);
                list.ForEach(x => x.Balance = balances.GetValueOrDefault(x.Id));
            }
            // Prices are added only on request, since WithPrices costs two more queries.
            return includePrices ? await WithPrices(list, clientId) : list;
        }

        /// <summary>
        /// The barcode of the newest product by Id in the category that has one, not the greatest
        /// barcode; null when no product there has a barcode.
        /// </summary>
        public Task<string> GetLastBarCode(int productCategoryId, int clientId, string clientUserId) =>
            Query(clientId).Where(x => x.ProductCategoryId == productCategoryId && x.BarCode != null && x.BarCode != "")
                .OrderByDescending(x => x.Id).Select(x => x.BarCode).FirstOrDefaultAsync();

        /// <summary>A locked product is not edited (null) until RemoveLock.</summary>
        public override async Task<ProductViewModel> Edit(ProductViewModel model, int clientId, string clientUserId, string fnChilds = null)
        {
            // A product id not found here counts as unlocked and is passed on to base.Edit.
            return await Query(clientId).AnyAsync(x => x.Id == model.Id && x.IsLock) ? null : await base.Edit(model, clientId, clientUserId, fnChilds);
        }

        public async Task<bool> RemoveLock(int productId, int clientId, string clientUserId)
        {
            // ExecuteUpdateAsync writes straight to the database without tracked entities; true
            // when at least one row matched, even if it was already unlocked.
            return await Query(clientId).Where(x => x.Id == productId).ExecuteUpdateAsync(s => s.SetProperty(x => x.IsLock, false)
                .SetProperty(x => x.ModifyUserId, clientUserId).SetProperty(x => x.ModifyDate, DateTime.UtcNow)) > 0;
        }

        /// <summary>Gives each sheet a price row for every price type of the client, zero where none is stored.</summary>
        protected async Task<List<ProductSheetViewModel>> WithPrices(List<ProductSheetViewModel> sheets, int clientId)
        {
            var ids = sheets.Select(x => x.Id).ToList();
            // The price type list, ordered by Code, sets the order of each sheet's Prices.
            var types = await db.Set<ProductPriceType>().Where(x => x.ClientId == clientId).OrderBy(x => x.Code).ToListAsync();
            // Prices for all sheets come in one query, filtered by product alone, and are matched
            // in memory; rows of types outside the client's list are never picked because only the
            // client's types are iterated.
            var prices = await db.Set<ProductPrice>().Where(x => ids.Contains(x.ProductId)).ToListAsync();
            // A missing row is mapped from a new ProductPrice that is never added to the context,
            // so it carries default values and nothing is stored.
            foreach (var sheet in sheets)
                sheet.Prices = types.Select(t => mapper.Map<ProductPriceViewModel>(prices.FirstOrDefault(p => p.ProductId == sheet.Id && p.ProductPriceTypeId == t.Id)
                    ?? new ProductPrice { ProductId = sheet.Id, ProductPriceTypeId = t.Id })).ToList();
            return sheets;
        }
    }

    public interface IProductPriceService
    {
        Task<SearchResponseViewModel> Search(ProductSearchModel model, int clientId, string clientUserId);
        Task<ProductSheetViewModel> Save(ProductSheetViewModel model, int clientId, string clientUserId);
        Task<List<ProductSheetViewModel>> SaveList(List<ProductSheetViewModel> list, int clientId, string clientUserId);
        Task<ProductSheetViewModel> GetProductByBarCode(string code, int clientId, string clientUserId);
        Task<SellingCommissionResultModel> UploadSellingCommission(List<SellingCommissionExcelModel> list, int clientId, string clientUserId);
    }

    /// <summary>Price sheets: the products of ProductService, each with its prices.</summary>
    public class ProductPriceService : ProductService, IProductPriceService
    {
        public ProductPriceService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        public override async Task<SearchResponseViewModel> Search(ProductSearchModel model, int clientId, string clientUserId)
        {
            var page = await Page<ProductSheetViewModel>(Filter(clientId, model.Term, model.ProductCategoryId), model);
            // WithPrices fills the page's sheets in place, so the page returned carries their
            // prices; the cast expects the page's List to be a list of sheets.
            await WithPrices((List<ProductSheetViewModel>)page.List, clientId);
            return page;
        }

        /// <summary>
        /// Null when SaveList rejects the sheet; otherwise the single saved sheet.
        /// </summary>
        public async Task<ProductSheetViewModel> Save(ProductSheetViewModel model, int clientId, string clientUserId) =>
            (await SaveList(new() { model }, clientId, clientUserId))?[0];

        /// <summary>Stores every sheet's prices, or none (null) when a product or price type is not the client's.</summary>
        public async Task<List<ProductSheetViewModel>> SaveList(List<ProductSheetViewModel> list, int clientId, string clientUserId)
        {
            var typeIds = await db.Set<ProductPriceType>().Where(x => x.ClientId == clientId).Select(x => x.Id).ToListAsync();
            var ids = list.Select(x => x.Id).ToList();
            var products = await Query(clientId).Where(x => ids.Contains(x.Id)).ToListAsync();
            // Every sheet is checked before any row changes, so one unknown product id or price
            // type id rejects the whole list with nothing saved; a product of another client is
            // absent from products and fails the first test.
            if (list.Any(s => products.All(p => p.Id != s.Id) || s.Prices.Any(p => !typeIds.Contains(p.ProductPriceTypeId))))
                return null;
            foreach (var sheet in list)
                foreach (var price in sheet.Prices)
                {
                    // PriceRow returns the same tracked row when a product and type repeat in the
                    // list, so the last value given wins.
                    var row = await PriceRow(sheet.Id, price.ProductPriceTypeId, clientId, clientUserId);
                    (row.Price, row.SellingCommission) = (price.Price, price.SellingCommission);
                }
            await db.SaveChangesAsync();
            // Rebuilt from the stored products, so the result follows the database's order with
            // one sheet per distinct product rather than one per input sheet.
            return await WithPrices(mapper.Map<List<ProductSheetViewModel>>(products), clientId);
        }

        public async Task<ProductSheetViewModel> GetProductByBarCode(string code, int clientId, string clientUserId)
        {
            // Take(1) keeps only the first product with this barcode; null when none has it.
            var sheets = mapper.Map<List<ProductSheetViewModel>>(await Query(clientId).Where(x => x.BarCode == code).Take(1).ToListAsync());
            return (await WithPrices(sheets, clientId)).FirstOrDefault();
        }

        /// <summary>
        /// Sets the selling commission of each row's product for each price type named by its code;
        /// a row of an unknown barcode, or a pair of an unknown code, goes back as not applied.
        /// </summary>
        public async Task<SellingCommissionResultModel> UploadSellingCommission(List<SellingCommissionExcelModel> list, int clientId, string clientUserId)
        {
            var result = new SellingCommissionResultModel();
            // Keyed by code, so two of the client's price types sharing a code make
            // ToDictionaryAsync throw.
            var types = await db.Set<ProductPriceType>().Where(x => x.ClientId == clientId).ToDictionaryAsync(x => x.Code, x => x.Id);
            foreach (var row in list)
            {
                // One query per row; the first product with the barcode is used.
                var product = await Query(clientId).FirstOrDefaultAsync(x => x.BarCode == row.ProductBarCode);
                // The true group holds the pairs that can be applied: a product was found and the
                // code is known, and when the product is missing every pair falls in false.
                // Example: codes A (known) and Z (unknown) on a known barcode give A applied and Z
                // not applied.
                var parts = row.List.ToLookup(x => product != null && types.ContainsKey(x.ProductPriceTypeCode));
                foreach (var pair in parts[true])
                    (await PriceRow(product.Id, types[pair.ProductPriceTypeCode], clientId, clientUserId)).SellingCommission = pair.SellingCommission;
                if (parts[true].Any())
                    result.Applied.Add(new() { ProductBarCode = row.ProductBarCode, List = parts[true].ToList() });
                // A row with an unknown barcode is reported as not applied even when its list is
                // empty.
                if (product == null || parts[false].Any())
                    result.NotApplied.Add(new() { ProductBarCode = row.ProductBarCode, List = parts[false].ToList() });
            }
            // One save after every row, so all applied pairs are stored together.
            await db.SaveChangesAsync();
            return result;
        }

        /// <summary>The tracked price row of a product and price type, added when there is none.</summary>
        private async Task<ProductPrice> PriceRow(int productId, int productPriceTypeId, int clientId, string clientUserId)
        {
            // Loads every price row of the product into the context, so Local below also sees rows
            // that earlier calls in the same operation added but have not saved, and no second row
            // is added for the same product and type.
            await db.Set<ProductPrice>().Where(x => x.ProductId == productId).LoadAsync();
            var row = db.Set<ProductPrice>().Local.FirstOrDefault(x => x.ProductId == productId && x.ProductPriceTypeId == productPriceTypeId);
            // A new row gets only its keys and create stamp; the caller sets Price or
            // SellingCommission on it.
            if (row == null)
                db.Add(row = new ProductPrice { ClientId = clientId, ProductId = productId, ProductPriceTypeId = productPriceTypeId, CreateUserId = clientUserId, CreateDate = DateTime.UtcNow });
            else
                (row.ModifyUserId, row.ModifyDate) = (clientUserId, DateTime.UtcNow);
            return row;
        }
    }
}
