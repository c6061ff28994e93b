/*
 * Provides what the assay services share. It prices a line by area, loads a client's shipment and
 * additional cost records, writes an assay's report through `ReportHelper`, and e-mails the
 * customer a link to it. The report header carries the code, customer, date and status, with
 * optional cost rows. Each lookup is restricted to the assay's or caller's client, and a missing
 * record becomes null rather than an error.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Model;
using Model.CustomerSection;
using Model.EldalioSection;
using Model.ShipmentSection;

namespace ClientService.EldalioSection
{
    /// <summary>The pricing, reports and e-mail that the assays of every product line share.</summary>
    public interface IAlometalAssayReportHelper
    {
        /// <summary>
        /// Takes the price per square metre, with the width and height given in centimetres.
        /// </summary>
        decimal Price(decimal pricePerSquareMetre, decimal widthCm, decimal heightCm, int count);
        Task<(ShipmentCost Shipment, AdditionalCost Additional)> Costs(int? shipmentCostId, int? additionalCostId, int clientId);
        Task<string> Report(IAlometalAssay assay, string title, string[] columns, IEnumerable<object[]> rows, bool costs = true);
        Task<bool> Send(IAlometalAssay assay, string reportPath, string scheme, string host);
    }

    public class AlometalAssayReportHelper : IAlometalAssayReportHelper
    {
        private readonly ApplicationDbContext db;
        private readonly IConfiguration configuration;

        public AlometalAssayReportHelper(ApplicationDbContext db, IConfiguration configuration)
        {
            this.db = db;
            this.configuration = configuration;
        }

        /// <summary>
        /// Dividing by 10000 turns cm² into m². For example, 50 per m² for 2 pieces of 200×150 cm
        /// gives 50·200·150/10000·2 = 300.
        /// </summary>
        public decimal Price(decimal pricePerSquareMetre, decimal widthCm, decimal heightCm, int count) =>
            pricePerSquareMetre * widthCm * heightCm / 10000 * count;

        /// <summary>
        /// A null id, or an id of another client, matches no row and leaves that half of the pair
        /// null. The two queries run one after the other on the same context.
        /// </summary>
        public async Task<(ShipmentCost Shipment, AdditionalCost Additional)> Costs(int? shipmentCostId, int? additionalCostId, int clientId) =>
            (await db.Set<ShipmentCost>().FirstOrDefaultAsync(x => x.Id == shipmentCostId && x.ClientId == clientId),
             await db.Set<AdditionalCost>().FirstOrDefaultAsync(x => x.Id == additionalCostId && x.ClientId == clientId));

        /// <summary>
        /// Matching `ClientId` as well stops a customer id from another client resolving.
        /// </summary>
        private Task<Customer> Customer(IAlometalAssay assay) =>
            db.Set<Customer>().FirstOrDefaultAsync(x => x.Id == assay.CustomerId && x.ClientId == assay.ClientId);

        /// <summary>The report's file (wwwroot/{ClientId}/Report), named after the title and the assay's id.</summary>
        public async Task<string> Report(IAlometalAssay assay, string title, string[] columns, IEnumerable<object[]> rows, bool costs = true)
        {
            // The status name is null when the status is missing or belongs to another client.
            var status = await db.Set<AssayStatus>().Where(x => x.Id == assay.AssayStatusId && x.ClientId == assay.ClientId).Select(x => x.Name).FirstOrDefaultAsync();
            var (shipment, additional) = await Costs(assay.ShipmentCostId, assay.AdditionalCostId, assay.ClientId);
            var header = new (string, object)[] { ("Code", assay.Code), ("Customer", (await Customer(assay))?.Name), ("Date", assay.Date), ("Status", status) };
            // A missing cost record contributes an empty name and a price of 0. `Total` is the
            // assay's stored `TotalPrice`, not recomputed here.
            var totals = costs ? new (string, object)[] { ($"Shipment cost {shipment?.Name}", shipment?.Price ?? 0),
                ($"Additional cost {additional?.Name}", additional?.Price ?? 0), ("Total", assay.TotalPrice) } : [];
            // The file name drops the title's spaces: "Handler assay" for id 12 gives
            // "Handlerassay_12".
            return ReportHelper.Write(assay.ClientId, title.Replace(" ", "") + "_" + assay.Id, title, header, columns, rows, totals);
        }

        /// <summary>E-mails the customer a link to the report; false when the customer has no e-mail.</summary>
        public async Task<bool> Send(IAlometalAssay assay, string reportPath, string scheme, string host)
        {
            var customer = await Customer(assay);
            // A missing customer or a blank e-mail returns false and sends nothing.
            if (string.IsNullOrWhiteSpace(customer?.Email))
                return false;
            // The link uses only the report's file name under `/{ClientId}/Report/`, with the
            // scheme and host the caller passes.
            await MailHelper.Send(configuration, customer.Email, $"Estimate {assay.Code}",
                $"Dear {customer.Name}, your estimate {assay.Code}: {scheme}://{host}/{assay.ClientId}/Report/{Path.GetFileName(reportPath)}");
            return true;
        }
    }
}
