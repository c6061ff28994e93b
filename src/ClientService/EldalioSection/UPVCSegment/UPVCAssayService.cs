/*
 * Keeps UPVC assays priced from the price list each assay names. Insert and Edit run Price on the
 * incoming model first, and they save through the base only when every item found a price. Search
 * filters by customer, status and date. The three report methods load the assay and unit names
 * through Get and hand rows to the shared helper. In the cutting list, an item of 120 by 150 cm
 * with count 3 gives a 120 cm row and a 150 cm row, each with count 6.
 */
using AutoMapper;
using ClientModel.EldalioSection.UPVCSegment.Assay;
using ClientModel.ShipmentSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.UPVCSegment.Assay;
using Model.EldalioSection.UPVCSegment.PriceList;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientService.EldalioSection.UPVCSegment
{
    public interface IUPVCAssayService : IBaseBusinessService<UPVCAssay, UPVCAssayViewModel>
    {
        Task<SearchResponseViewModel> Search(UPVCAssaySearchModel model, int clientId, string clientUserId);
        Task<string> ExportReport(int id, int clientId, string clientUserId);
        Task<string> ExportCuttingReport(int id, int clientId, string clientUserId);
        Task<UPVCAssayCostsViewModel> GetLatestCostsForCustomer(int customerId, int clientId, string clientUserId);
        Task<bool> SendPDFClient(int id, string scheme, string host, int clientId, string clientUserId);
    }

    /// <summary>
    /// Assays priced from their price list at each save: an item costs its unit's price per square
    /// metre x its area x its count; the total adds the shipment and additional costs.
    /// </summary>
    public class UPVCAssayService : BaseBusinessService<UPVCAssay, UPVCAssayViewModel>, IUPVCAssayService
    {
        /// <summary>
        /// This helper is also used by the other assay services. Here it computes item totals,
        /// resolves shipment and additional costs, renders reports and sends them.
        /// </summary>
        private readonly IAlometalAssayReportHelper helper;

        public UPVCAssayService(ApplicationDbContext db, IMapper mapper, IAlometalAssayReportHelper helper) : base(db, mapper)
        {
            this.helper = helper;
        }

        protected override IQueryable<UPVCAssay> Query(int clientId) => base.Query(clientId).Include(x => x.Items);

        /// <summary>Prices the model; gives the fault when an item's unit has no price in the list.</summary>
        private async Task<string> Price(UPVCAssayViewModel model, int clientId)
        {
            // Only the list with the model's UPVCPriceListId and this client contributes rows. An
            // unknown or foreign id leaves prices empty, so the first item fails, while an assay
            // with no items still prices to its costs alone.
            var prices = await db.Set<UPVCPriceList>().Where(x => x.Id == model.UPVCPriceListId && x.ClientId == clientId).SelectMany(x => x.Items).ToListAsync();
            model.Items ??= [];
            foreach (var item in model.Items)
            {
                // The query sets no order, so when a list holds two rows for one unit, whichever
                // comes back first is used.
                var price = prices.FirstOrDefault(p => p.UPVCUnitId == item.UPVCUnitId);
                // Returning here leaves the earlier items already repriced and the total
                // unchanged; Insert and Edit then skip saving.
                if (price == null)
                    return $"The price list has no price for the unit {item.UPVCUnitId}.";
                // Items are saved anew at each save.
                item.Id = 0;
                item.Price = price.Price;
                item.TotalPrice = helper.Price(price.Price, item.Width, item.Height, item.Count);
            }
            // A missing cost counts as 0. For example, items of 180 and 90, a shipment of 25 and
            // no additional cost give a TotalPrice of 295.
            var (shipment, additional) = await helper.Costs(model.ShipmentCostId, model.AdditionalCostId, clientId);
            model.TotalPrice = model.Items.Sum(i => i.TotalPrice) + (shipment?.Price ?? 0) + (additional?.Price ?? 0);
            return null;
        }

        /// <summary>
        /// A pricing fault becomes an InvalidOperationException carrying its message, and nothing
        /// is inserted.
        /// </summary>
        public override async Task<UPVCAssayViewModel> Insert(UPVCAssayViewModel model, int clientId, string clientUserId) =>
            await Price(model, clientId) is string fault ? throw new InvalidOperationException(fault) : await base.Insert(model, clientId, clientUserId);

        /// <summary>
        /// Unlike Insert, a pricing fault makes Edit return null without throwing.
        /// </summary>
        public override async Task<UPVCAssayViewModel> Edit(UPVCAssayViewModel model, int clientId, string clientUserId, string fnChilds = null) =>
            await Price(model, clientId) == null ? await base.Edit(model, clientId, clientUserId) : null;

        /// <summary>
        /// Each null filter is skipped, and FromDate and ToDate bound Date inclusively.
        /// </summary>
        public Task<SearchResponseViewModel> Search(UPVCAssaySearchModel model, int clientId, string clientUserId) =>
            Page<UPVCAssayViewModel>(Query(clientId).Where(x => (model.CustomerId == null || x.CustomerId == model.CustomerId)
                && (model.AssayStatusId == null || x.AssayStatusId == model.AssayStatusId)
                && (model.FromDate == null || x.Date >= model.FromDate) && (model.ToDate == null || x.Date <= model.ToDate)), model);

        /// <summary>
        /// The two awaits run one after the other. The name map loads even when no assay matches,
        /// and the assay is then null.
        /// </summary>
        private async Task<(UPVCAssay, Dictionary<int, string>)> Get(int id, int clientId) =>
            (await Query(clientId).FirstOrDefaultAsync(x => x.Id == id),
             await Names<UPVCUnit>(clientId));

        private async Task<string> Report(UPVCAssay assay, Dictionary<int, string> units) =>
            await helper.Report(assay, "UPVC assay", ["Unit", "Width cm", "Height cm", "Count", "Price per m²", "Price"],
                assay.Items.Select(i => new object[] { units.GetValueOrDefault(i.UPVCUnitId), i.Width, i.Height, i.Count, i.Price, i.TotalPrice }));

        /// <summary>
        /// A null assay fails the UPVCAssay type pattern, so an unknown id gives null.
        /// </summary>
        public async Task<string> ExportReport(int id, int clientId, string clientUserId) =>
            await Get(id, clientId) is (UPVCAssay assay, var units) ? await Report(assay, units) : null;

        /// <summary>The profile pieces of each item: two of its width and two of its height, times its count.</summary>
        public async Task<string> ExportCuttingReport(int id, int clientId, string clientUserId) =>
            await Get(id, clientId) is (UPVCAssay assay, var units)
                ? await helper.Report(assay, "UPVC cutting list", ["Item", "Unit", "Piece", "Length cm", "Count"],
                    assay.Items.SelectMany((i, n) => new[] { ("width", i.Width), ("height", i.Height) }
                        .Select(p => new object[] { n + 1, units.GetValueOrDefault(i.UPVCUnitId), p.Item1, p.Item2, 2 * i.Count })), false)
                : null;

        /// <summary>
        /// The latest assay is the one with the greatest Date, with the higher Id breaking ties. A
        /// customer with no assay gives null.
        /// </summary>
        public async Task<UPVCAssayCostsViewModel> GetLatestCostsForCustomer(int customerId, int clientId, string clientUserId)
        {
            var assay = await db.Set<UPVCAssay>().Where(x => x.ClientId == clientId && x.CustomerId == customerId)
                .OrderByDescending(x => x.Date).ThenByDescending(x => x.Id).FirstOrDefaultAsync();
            if (assay == null)
                return null;
            // Costs are resolved from the ids stored on that assay; no cost values are copied from
            // it.
            var (shipment, additional) = await helper.Costs(assay.ShipmentCostId, assay.AdditionalCostId, clientId);
            return new UPVCAssayCostsViewModel { ShipmentCost = mapper.Map<ShipmentCostViewModel>(shipment), AdditionalCost = mapper.Map<AdditionalCostViewModel>(additional) };
        }

        /// <summary>
        /// The &amp;&amp; stops at a missing assay and returns false without building a report.
        /// </summary>
        public async Task<bool> SendPDFClient(int id, string scheme, string host, int clientId, string clientUserId) =>
            await Get(id, clientId) is (UPVCAssay assay, var units) && await helper.Send(assay, await Report(assay, units), scheme, host);
    }
}
