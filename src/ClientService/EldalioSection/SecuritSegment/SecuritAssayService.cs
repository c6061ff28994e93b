/*
 * Prices and reports Securit assays for AlometalAssayService, with two kinds of line: sized items
 * and product lines. Price loads the assay's chosen price list once and prices each kind against
 * its own collection, then adds the two totals. Report lists the items first and the product lines
 * after, naming each through three id-to-name lookups.
 */
using AutoMapper;
using ClientModel.EldalioSection.SecuritSegment.Assay;
using ClientModel.EldalioSection.SecuritSegment.SqlView;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.SecuritSegment.Assay;
using Model.EldalioSection.SecuritSegment.PriceList;
using Model.EldalioSection.SecuritSegment.SecuritSettings;
using Model.EldalioSection.SecuritSegment.SqlView;
using Model.ProductSection;

namespace ClientService.EldalioSection.SecuritSegment
{
    public interface ISecuritAssayService : IAlometalAssayService<SecuritAssay, SecuritAssayViewModel> { }

    /// <summary>An item costs its unit's price per square metre x its area x its count; a product line its price x its quantity.</summary>
    public class SecuritAssayService : AlometalAssayService<SecuritAssay, SecuritAssayViewModel, SV_SecuritAssay, SV_SecuritAssayViewModel>, ISecuritAssayService
    {
        public SecuritAssayService(ApplicationDbContext db, IMapper mapper, IAlometalAssayReportHelper helper) : base(db, mapper, helper) { }

        protected override IQueryable<SecuritAssay> Query(int clientId) => base.Query(clientId).Include(x => x.Items).Include(x => x.Products);

        protected override async Task<bool> Price(SecuritAssayViewModel model, int clientId)
        {
            // When there is no list with this id for this client, list is null, and every lookup
            // below gives null.
            var list = await db.Set<SecuritPriceList>().Include(x => x.Items).Include(x => x.ProductItems)
                .FirstOrDefaultAsync(x => x.Id == model.SecuritPriceListId && x.ClientId == clientId);
            // Lifted + on the nullable totals makes the sum null when either part is null. A
            // product row must match both AccessoriesStairsId and ProductId, and in this in-memory
            // comparison two null ids count as equal.
            var total = Price(model.Items ??= [], i => list?.Items.FirstOrDefault(p => p.SecuritUnitId == i.SecuritUnitId)?.Price, (i, p) => helper.Price(p, i.Width, i.Height, i.Count))
                + Price(model.Products ??= [], i => list?.ProductItems.FirstOrDefault(p => p.AccessoriesStairsId == i.AccessoriesStairsId && p.ProductId == i.ProductId)?.Price, (i, p) => p * i.Quantity);
            model.TotalPrice = total ?? 0;
            return total != null;
        }

        protected override async Task<string> Report(SecuritAssay assay)
        {
            // The three name lookups are awaited one after the other.
            var (units, stairs, products) = (await Names<SecuritUnit>(assay.ClientId), await Names<AccessoriesStairs>(assay.ClientId), await Names<Product>(assay.ClientId));
            return await helper.Report(assay, "Securit assay", ["Unit or product", "Width cm", "Height cm", "Count", "Price", "Total"],
                assay.Items.Select(i => new object[] { units.GetValueOrDefault(i.SecuritUnitId), i.Width, i.Height, i.Count, i.Price, i.TotalPrice })
                .Concat(assay.Products.Select(i => new object[] { i.ProductId is int id ? products.GetValueOrDefault(id) : stairs.GetValueOrDefault(i.AccessoriesStairsId ?? 0), "", "", i.Quantity, i.Price, i.TotalPrice })));
        }
    }
}
