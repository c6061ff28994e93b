/*
 * Prices and reports Handler assays on top of the shared assay service. `Query` loads each assay
 * with its items and products. `Price` prices every line from the chosen price list before a save,
 * refusing it when a line has no price. `Report` lists each line by unit or product name through
 * the shared report helper.
 */
using AutoMapper;
using ClientModel.EldalioSection.HandlerSegment.Assay;
using ClientModel.EldalioSection.HandlerSegment.SqlView;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.HandlerSegment.Assay;
using Model.EldalioSection.HandlerSegment.HandlerSettings;
using Model.EldalioSection.HandlerSegment.PriceList;
using Model.EldalioSection.HandlerSegment.SqlView;
using Model.ProductSection;

namespace ClientService.EldalioSection.HandlerSegment
{
    public interface IHandlerAssayService : IAlometalAssayService<HandlerAssay, HandlerAssayViewModel> { }

    /// <summary>An item costs its unit's price x its count; a product line its price x its quantity.</summary>
    public class HandlerAssayService : AlometalAssayService<HandlerAssay, HandlerAssayViewModel, SV_HandlerAssay, SV_HandlerAssayViewModel>, IHandlerAssayService
    {
        public HandlerAssayService(ApplicationDbContext db, IMapper mapper, IAlometalAssayReportHelper helper) : base(db, mapper, helper) { }

        /// <summary>
        /// Including both collections lets edit, delete and the report see the lines. The base
        /// query only filters by client.
        /// </summary>
        protected override IQueryable<HandlerAssay> Query(int clientId) => base.Query(clientId).Include(x => x.Items).Include(x => x.Products);

        protected override async Task<bool> Price(HandlerAssayViewModel model, int clientId)
        {
            // The list must belong to the client. If it does not, every price lookup is null and
            // any line refuses the save. With no lines at all, the total is 0 and the save goes
            // ahead.
            var list = await db.Set<HandlerPriceList>().Include(x => x.Items).Include(x => x.ProductItems)
                .FirstOrDefaultAsync(x => x.Id == model.HandlerPriceListId && x.ClientId == clientId);
            // `??= []` replaces null collections so they can be priced. The `decimal?` sum is null
            // if either part is null. For example, items 3×10 plus products 2×5 give 40.
            var total = Price(model.Items ??= [], i => list?.Items.FirstOrDefault(p => p.HandlerUnitId == i.HandlerUnitId)?.Price, (i, p) => p * i.Count)
                + Price(model.Products ??= [], i => list?.ProductItems.FirstOrDefault(p => p.ProductId == i.ProductId)?.Price, (i, p) => p * i.Quantity);
            // A refused save leaves `TotalPrice` at 0. The false result makes `Insert` or `Edit`
            // return null.
            model.TotalPrice = total ?? 0;
            return total != null;
        }

        protected override async Task<string> Report(HandlerAssay assay)
        {
            // Maps ids to names. `GetValueOrDefault` gives a null name for a unit or product that
            // is not found.
            var (units, products) = (await Names<HandlerUnit>(assay.ClientId), await Names<Product>(assay.ClientId));
            // Items and products share one table: the second column holds `Count` for items and
            // `Quantity` for products. `costs` defaults to true, so the shipment, additional and
            // total rows follow.
            return await helper.Report(assay, "Handler assay", ["Unit or product", "Count", "Price", "Total"],
                assay.Items.Select(i => new object[] { units.GetValueOrDefault(i.HandlerUnitId), i.Count, i.Price, i.TotalPrice })
                .Concat(assay.Products.Select(i => new object[] { products.GetValueOrDefault(i.ProductId), i.Quantity, i.Price, i.TotalPrice })));
        }
    }
}
