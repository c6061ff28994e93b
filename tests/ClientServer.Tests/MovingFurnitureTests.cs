/*
 * Takes one furniture-moving job through pricing, light edit, search, PDF report, mail, SMS and
 * feedback. The test acts as a new client holding every permission-type name on the five
 * controllers. It creates the customer directly in the database, then adds two furniture types
 * with price-list entries, a worker for each, and one additional cost through the API before
 * inserting the job. Mail is checked by reading files in a mail folder, and texts by reading a
 * JSON-lines file. Each is matched by a random nine-character tag so that entries from earlier
 * runs are not counted.
 */
using static System.Net.HttpStatusCode;
using System.Net.Http.Json;
using Core.Model;
using Microsoft.Extensions.DependencyInjection;
using Moving = ClientModel.MovingFurnitureSection.MovingFurnitureViewModel;

namespace ClientServer.Tests;

[Collection("web")]
public class MovingFurnitureTests(WebFixture web)
{
    /// <summary>
    /// Assigned at the start of the test, before any helper that uses it is called.
    /// </summary>
    HttpClient http;

    Task<Moving> Add(string c, object b) => http.PostAsJsonAsync(c + "/insert", b).Read<Moving>();

    async Task<System.Net.HttpStatusCode> Get(string u) => (await http.GetAsync("MovingFurniture/" + u)).StatusCode;

    async Task<int> Found(string c, object s) => (await http.PostAsJsonAsync(c + "/Search", s).Read<SearchResponseViewModel>()).Total;

    [Fact]
    public async Task MovingIsPricedEditedSearchedReportedMailedAndTexted()
    {
        // The tag is the first nine hex characters of a new GUID. It goes into the e-mail
        // addresses and mobile numbers so that this run's mails and texts can be found.
        var (client, tag) = (web.NewClientId(), Guid.NewGuid().ToString("N")[..9]);
        // Builds every permission name for each controller, for example "Worker." followed by each
        // name in PermissionTypeEnum.
        http = web.Client(client, "FurnitureType Worker AdditionalCost MovingFurniturePriceList MovingFurniture".Split(' ')
            .SelectMany(c => Enum.GetNames<Core.Enum.Table.PermissionTypeEnum>().Select(p => c + "." + p)).ToArray());
        using var scope = web.Factory.Services.CreateScope();
        var db = scope.ServiceProvider.GetService<Model.ApplicationDbContext>();
        var customer = db.Add(new Model.CustomerSection.Customer { ClientId = client, Email = $"c{tag}@x", CreateDate = DateTime.UtcNow }).Entity;
        await db.SaveChangesAsync();
        List<object> items = [], workers = [];
        foreach (var (name, count, price) in new[] { ("bed", 2, 100), ("sofa", 1, 40) })
        {
            var type = (await Add("FurnitureType", new { name })).Id;
            await Add("MovingFurniturePriceList", new { FurnitureTypeId = type, price });
            items.Add(new { FurnitureTypeId = type, count });
            // The worker's mobile number and e-mail address include the count (2 or 1). That makes
            // each of the two workers distinct, and the mail check below looks for "w1" and "w2"
            // followed by the tag.
            workers.Add((await Add("Worker", new { Mobile = tag + count, Email = $"w{count}{tag}@x" })).Id);
        }
        var m = await Add("MovingFurniture", new
        {
            CustomerId = customer.Id, ExecuteDate = "2027-01-05T09:00", MovingFurnitureStatusId = 1, Origin = "A", Destination = "B", Items = items,
            WorkerIds = workers, AdditionalCostIds = new[] { (await Add("AdditionalCost", new { Price = 25 })).Id }
        });
        // The total is 265 because 2 beds at 100, plus 1 sofa at 40, plus the 25 additional cost,
        // comes to 265.
        Assert.Equal(265, m.Total);
        // The term "so" matches only the sofa's price-list entry.
        Assert.Equal(1, await Found("MovingFurniturePriceList", new { Term = "so" }));
        // An item with no fields is refused with 400.
        Assert.Equal(BadRequest, (await http.PostAsJsonAsync("MovingFurniture/insert", new { Items = new[] { new { } } })).StatusCode);

        // The light edit sends only the status and the date, and the response still carries both
        // items and the 265 total.
        var e = await http.PutAsJsonAsync("MovingFurniture/LightEdit", new { m.Id, MovingFurnitureStatusId = 2, ExecuteDate = "2027-01-06" }).Read<Moving>();
        Assert.Equal((2, 265m), (e.Items.Count, e.Total));
        Assert.Equal(1, await Found("MovingFurniture", new { MovingFurnitureStatusId = 2, FromDate = "2027-01-06", ToDate = "2027-01-06" }));

        Assert.StartsWith("%PDF", await http.GetStringAsync($"MovingFurniture/Report/{m.Id}"));
        // Both sending actions return 200 for the job.
        Assert.Equal((OK, OK), (await Get($"SendPDFClient/{m.Id}"), await Get($"SendPDFWorker/{m.Id}")));
        var mails = Directory.GetFiles((Environment.GetEnvironmentVariable("CLIENTSERVER_MAILDIR") ?? "/tmp/clientserver-mail") + "/new").Select(File.ReadAllText);
        // The customer and both workers must each have a mail that names the job's PDF, whose file
        // name ends in "-{id}.pdf".
        Assert.All(new[] { "c", "w1", "w2" }, to => Assert.Contains(mails, x => x.Contains(to + tag) && x.Contains($"-{m.Id}.pdf")));
        // The test expects feedback to be accepted for the job's new date, 2027-01-06, and refused
        // with 400 for its old date.
        Assert.Equal((OK, BadRequest), (await Get("FeedBackMessage/2027-01-06"), await Get("FeedBackMessage/2027-01-05")));
        // Exactly two texts carry this run's tag and the route "from A to B". These go to the two
        // workers, whose mobile numbers contain the tag.
        Assert.Equal(2, File.ReadAllLines("/tmp/clientserver-sms.jsonl").Count(l => l.Contains(tag) && l.Contains("from A to B")));
    }
}
