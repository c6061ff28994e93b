/*
 * Prices and reports RS assays by supplying the Price and Report steps that AlometalAssayService
 * declares. Price looks up each item's unit among the client's RS price rows and lets the helper
 * compute the item total. Report turns the items into rows, with unit names, for the helper's
 * report.
 */
using AutoMapper;
using ClientModel.EldalioSection.RSSegment.Assay;
using ClientModel.EldalioSection.RSSegment.SqlView;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.RSSegment.Assay;
using Model.EldalioSection.RSSegment.PriceList;
using Model.EldalioSection.RSSegment.RSSettings;
using Model.EldalioSection.RSSegment.SqlView;

namespace ClientService.EldalioSection.RSSegment
{
    public interface IRSAssayService : IAlometalAssayService<RSAssay, RSAssayViewModel> { }

    /// <summary>An item costs its unit's price per square metre (the newest RS price row of the unit) x its area x its count.</summary>
    public class RSAssayService : AlometalAssayService<RSAssay, RSAssayViewModel, SV_RSAssay, SV_RSAssayViewModel>, IRSAssayService
    {
        public RSAssayService(ApplicationDbContext db, IMapper mapper, IAlometalAssayReportHelper helper) : base(db, mapper, helper) { }

        protected override IQueryable<RSAssay> Query(int clientId) => base.Query(clientId).Include(x => x.Items);

        protected override async Task<bool> Price(RSAssayViewModel model, int clientId)
        {
            // All of the client's price rows load in one query, highest Id first, so the lookup
            // below picks, for each unit, its row with the largest Id.
            var prices = await db.Set<RSPriceList>().Where(x => x.ClientId == clientId).OrderByDescending(x => x.Id).ToListAsync();
            // A null Items list is replaced by an empty one, so Items is never null after pricing.
            var total = Price(model.Items ??= [], i => prices.FirstOrDefault(p => p.RSUnitId == i.RSUnitId)?.Price, (i, p) => helper.Price(p, i.Width, i.Height, i.Count));
            // When the shared Price gives null, TotalPrice is set to 0 and false is returned.
            model.TotalPrice = total ?? 0;
            return total != null;
        }

        protected override async Task<string> Report(RSAssay assay)
        {
            // Maps each RSUnit id to its name; a unit missing from the map shows as null in the
            // report.
            var units = await Names<RSUnit>(assay.ClientId);
            return await helper.Report(assay, "RS assay", ["Unit", "Width cm", "Height cm", "Count", "Price per m²", "Total"],
                assay.Items.Select(i => new object[] { units.GetValueOrDefault(i.RSUnitId), i.Width, i.Height, i.Count, i.Price, i.TotalPrice }));
        }
    }
}
