/*
 * Prices, stores, searches, reports and sends out moving-furniture jobs for the client id passed
 * in. Insert and Edit run Price first and reach the base save only when every item's furniture
 * type has a price, while LightEdit changes a few fields of the stored entity directly. Report
 * builds a PDF through ReportHelper from the moving and the customer, workers, machines and costs
 * it loads by id. ExportReport returns that PDF's path, and Send writes it again and mails a link
 * to it. FeedbackMessage posts one SMS request per worker with a mobile to the URL under Sms:Url.
 */
using System.Text;
using System.Text.Json;
using AutoMapper;
using ClientModel.MovingFurnitureSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Model;
using Model.CustomerSection;
using Model.MovingFurnitureSection;
using Model.MovingFurnitureSection.Lookup;
using Model.ShipmentSection;

namespace ClientService.MovingFurnitureSection
{
    public interface IMovingFurnitureService : IBaseBusinessService<MovingFurniture, MovingFurnitureViewModel>
    {
        Task<MovingFurnitureViewModel> LightEdit(MovingFurnitureViewModel model, int clientId, string clientUserId);
        Task<SearchResponseViewModel> Search(MovingFurnitureSearchModel model, int clientId, string clientUserId);
        Task<string> ExportReport(int id, int clientId, string clientUserId);
        Task<bool> SendPDFClient(int id, string scheme, string host, int clientId, string clientUserId);
        Task<bool> SendPDFWorker(int id, string scheme, string host, int clientId, string clientUserId);
        Task<bool> FeedbackMessage(DateTime executeDate, int clientId, string clientUserId);
    }

    /// <summary>
    /// Movings with their items; the workers, machines and additional costs are kept as lists of ids.
    /// Insert and Edit price each item from the client's price list (null when a furniture type has no price there).
    /// </summary>
    public class MovingFurnitureService : BaseBusinessService<MovingFurniture, MovingFurnitureViewModel>, IMovingFurnitureService
    {
        /// <summary>
        /// Static, so one client and its connection pool serve every instance of the service;
        /// FeedbackMessage is its only user here.
        /// </summary>
        private static readonly HttpClient http = new();
        private readonly IConfiguration configuration;

        public MovingFurnitureService(ApplicationDbContext db, IMapper mapper, IConfiguration configuration) : base(db, mapper)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// Every read through Query brings each moving's Items with it, which Report needs for its
        /// item rows.
        /// </summary>
        protected override IQueryable<MovingFurniture> Query(int clientId) => base.Query(clientId).Include(x => x.Items);

        /// <summary>
        /// Loads the client's rows of T whose id is in the list; ids that are missing or belong to
        /// another client are simply absent from the result, and an empty list gives an empty
        /// result.
        /// </summary>
        private Task<List<T>> Of<T>(List<int> ids, int clientId) where T : BaseEntity =>
            db.Set<T>().Where(x => x.ClientId == clientId && ids.Contains(x.Id)).ToListAsync();

        /// <summary>
        /// Null when the moving's customer is not found under the moving's own client id.
        /// </summary>
        private async Task<Customer> CustomerOf(MovingFurniture m) => (await Of<Customer>(new() { m.CustomerId }, m.ClientId)).FirstOrDefault();

        /// <summary>Prices the items and sets the total; false when a furniture type has no price.</summary>
        private async Task<bool> Price(MovingFurnitureViewModel model, int clientId)
        {
            // Newest first by Id, so when a furniture type has several prices, the row with the
            // highest Id wins in the FirstOrDefault below.
            var prices = await db.Set<MovingFurniturePriceList>().Where(x => x.ClientId == clientId).OrderByDescending(x => x.Id).ToListAsync();
            // A null Items list becomes empty, so a moving with no items is priced from its
            // additional costs alone.
            foreach (var item in model.Items ??= new())
            {
                var price = prices.FirstOrDefault(x => x.FurnitureTypeId == item.FurnitureTypeId);
                // Returning here leaves the items before this one already repriced in the model;
                // the caller then saves nothing.
                if (price == null)
                    return false;
                (item.Id, item.Price) = (0, price.Price);
            }
            // Example: items 2 × 50 and 1 × 30 with additional costs of 20 and 5 give 2*50 + 1*30
            // + 20 + 5 = 155; each cost counts once, and cost ids not found for the client add
            // nothing.
            model.Total = model.Items.Sum(x => x.Count * x.Price) + (await Of<AdditionalCost>(model.AdditionalCostIds ??= new(), clientId)).Sum(x => x.Price);
            return true;
        }

        /// <summary>
        /// Null without touching the database when Price fails; otherwise the model goes to the
        /// base insert with the caller's item prices replaced by the price list's.
        /// </summary>
        public override async Task<MovingFurnitureViewModel> Insert(MovingFurnitureViewModel model, int clientId, string clientUserId) =>
            await Price(model, clientId) ? await base.Insert(model, clientId, clientUserId) : null;

        /// <summary>
        /// Same guard as Insert, so an edit that succeeds reprices every item from the current
        /// price list rather than keeping the stored prices.
        /// </summary>
        public override async Task<MovingFurnitureViewModel> Edit(MovingFurnitureViewModel model, int clientId, string clientUserId, string fnChilds = null) =>
            await Price(model, clientId) ? await base.Edit(model, clientId, clientUserId, fnChilds) : null;

        /// <summary>
        /// Changes only status, execute date and description, plus the modify stamp; items, prices
        /// and Total stay as stored, so nothing is repriced and no price-list entry is needed.
        /// </summary>
        public async Task<MovingFurnitureViewModel> LightEdit(MovingFurnitureViewModel model, int clientId, string clientUserId)
        {
            var entity = await Query(clientId).FirstOrDefaultAsync(x => x.Id == model.Id);
            // Null when the id is not found through Query for this client.
            if (entity == null)
                return null;
            (entity.MovingFurnitureStatusId, entity.ExecuteDate, entity.Description) = (model.MovingFurnitureStatusId, model.ExecuteDate, model.Description);
            (entity.ModifyUserId, entity.ModifyDate) = (clientUserId, DateTime.UtcNow);
            await db.SaveChangesAsync();
            return mapper.Map<MovingFurnitureViewModel>(entity);
        }

        /// <summary>
        /// Each filter is skipped when its value is null. FromDate is compared with the full date
        /// and time, ToDate with the date part only, so a ToDate at midnight still takes every
        /// moving on that day.
        /// </summary>
        public Task<SearchResponseViewModel> Search(MovingFurnitureSearchModel model, int clientId, string clientUserId) =>
            Page<MovingFurnitureViewModel>(Query(clientId).Where(x => (model.CustomerId == null || x.CustomerId == model.CustomerId)
                && (model.MovingFurnitureStatusId == null || x.MovingFurnitureStatusId == model.MovingFurnitureStatusId)
                && (model.FromDate == null || x.ExecuteDate >= model.FromDate) && (model.ToDate == null || x.ExecuteDate.Date <= model.ToDate)), model);

        /// <summary>
        /// Null when the moving is not found for the client; otherwise the full path of the PDF
        /// that Report writes.
        /// </summary>
        public async Task<string> ExportReport(int id, int clientId, string clientUserId) =>
            await Query(clientId).FirstOrDefaultAsync(x => x.Id == id) is { } m ? await Report(m) : null;

        /// <summary>
        /// The file name holds the moving's id, so each export of the same moving writes under the
        /// same name.
        /// </summary>
        private async Task<string> Report(MovingFurniture m)
        {
            // Looked up per item below; an item whose type is missing gets a null name, which
            // ReportHelper prints as an empty cell.
            var types = await Names<FurnitureType>(m.ClientId);
            var costs = await Of<AdditionalCost>(m.AdditionalCostIds, m.ClientId);
            // Looked up by key alone; a missing status leaves the Status value empty.
            var status = await db.Set<MovingFurnitureStatus>().FindAsync(m.MovingFurnitureStatusId);
            // Additional costs follow the items as rows of count 1, so the Amount column adds up
            // the same parts that Price summed into Total.
            return ReportHelper.Write(m.ClientId, "MovingFurniture-" + m.Id, "Moving furniture " + m.Code,
                new (string, object)[]
                {
                    ("Customer", (await CustomerOf(m))?.Name), ("Execute date", m.ExecuteDate.ToString("yyyy-MM-dd HH:mm")),
                    ("Origin", m.Origin), ("Destination", m.Destination), ("Status", status?.Name),
                    ("Workers", string.Join(", ", (await Of<Worker>(m.WorkerIds, m.ClientId)).Select(x => x.Name))),
                    ("Machines", string.Join(", ", (await Of<Machine>(m.MachineIds, m.ClientId)).Select(x => x.Name))), ("Description", m.Description)
                },
                new[] { "Item", "Count", "Price", "Amount" },
                m.Items.Select(x => new object[] { types.GetValueOrDefault(x.FurnitureTypeId), x.Count, x.Price, x.Count * x.Price })
                    .Concat(costs.Select(x => new object[] { x.Name, 1, x.Price, x.Price })),
                new (string, object)[] { ("Total", m.Total) });
        }

        /// <summary>
        /// The recipient list holds the customer's e-mail, or a single null when the customer is
        /// missing, and Send drops the null.
        /// </summary>
        public Task<bool> SendPDFClient(int id, string scheme, string host, int clientId, string clientUserId) =>
            Send(id, scheme, host, clientId, async m => new() { (await CustomerOf(m))?.Email });

        /// <summary>
        /// One address per worker found for the client; workers without an e-mail are dropped in
        /// Send.
        /// </summary>
        public Task<bool> SendPDFWorker(int id, string scheme, string host, int clientId, string clientUserId) =>
            Send(id, scheme, host, clientId, async m => (await Of<Worker>(m.WorkerIds, clientId)).Select(x => x.Email).ToList());

        /// <summary>E-mails each address a link to the moving's report; false when there is no moving or no address.</summary>
        private async Task<bool> Send(int id, string scheme, string host, int clientId, Func<MovingFurniture, Task<List<string>>> to)
        {
            // A missing moving yields an empty list, so it returns false the same way as a moving
            // with no usable address, before any report is written.
            var m = await Query(clientId).FirstOrDefaultAsync(x => x.Id == id);
            var emails = m == null ? new() : (await to(m)).Where(x => !string.IsNullOrEmpty(x)).ToList();
            if (emails.Count == 0)
                return false;
            // The report is written afresh on each send and linked by file name only; the link's
            // path mirrors the client's Report folder under wwwroot that ReportHelper writes to.
            var link = $"{scheme}://{host}/{clientId}/Report/{Path.GetFileName(await Report(m))}";
            // One mail per address, awaited in turn, each with the same link.
            foreach (var email in emails)
                await MailHelper.Send(configuration, email, "Moving furniture " + m.Code, $"The report of your moving on {m.ExecuteDate:yyyy-MM-dd HH:mm}: {link}");
            return true;
        }

        /// <summary>Tells each worker of each moving on that day, by SMS, of the moving; false when none went out.</summary>
        public async Task<bool> FeedbackMessage(DateTime executeDate, int clientId, string clientUserId)
        {
            var sent = false;
            // Matches on the date part of both sides, so any time of day on that date counts; this
            // query reads the set directly and does not load Items.
            foreach (var m in await db.Set<MovingFurniture>().Where(x => x.ClientId == clientId && x.ExecuteDate.Date == executeDate.Date).ToListAsync())
            {
                var text = $"Moving {m.Code} at {m.ExecuteDate:yyyy-MM-dd HH:mm}: {(await CustomerOf(m))?.Name}, from {m.Origin} to {m.Destination}";
                // Workers with no mobile are skipped, and worker ids not found for the client
                // produce nothing.
                foreach (var worker in (await Of<Worker>(m.WorkerIds, clientId)).Where(x => !string.IsNullOrEmpty(x.Mobile)))
                {
                    // The JSON body has the properties to and text, named as in the anonymous
                    // object.
                    var body = new StringContent(JsonSerializer.Serialize(new { to = worker.Mobile, text }), Encoding.UTF8, "application/json");
                    (await http.PostAsync(configuration["Sms:Url"], body)).EnsureSuccessStatusCode();
                    // Reached only after a successful reply, since EnsureSuccessStatusCode throws
                    // otherwise and ends the whole call with the earlier messages already posted.
                    sent = true;
                }
            }
            // Stays false when no moving falls on that day or no worker of those movings has a
            // mobile.
            return sent;
        }
    }
}
