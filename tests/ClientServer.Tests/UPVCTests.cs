/*
 * Exercises the UPVC assay endpoints end to end: pricing from a price list, PDF reports, latest
 * costs, mailing a PDF link and storing images as blobs. Setup grants rights on six sections and
 * creates two priced units, a price list, costs and a customer saved through the DbContext. It
 * returns an assay body ready to post. The body is a mutable JsonNode that a test can change, and
 * a third unit made after the list supplies an id with no price.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Extensions.DependencyInjection;

namespace ClientServer.Tests
{
    [Collection("web")]
    public class UPVCTests(WebFixture web)
    {
        /// <summary>Units at 1000 and 500 a m² and one unpriced; costs of 100 and 50.</summary>
        private async Task<(HttpClient, JsonNode, int, int)> Setup(string email = null)
        {
            var clientId = web.NewClientId();
            // Each of the eight actions on each of the six sections becomes a "Section.Action"
            // permission claim.
            var http = web.Client(clientId, "UPVCUnit,UPVCPriceList,UPVCAssay,UPVCAssayItemImage,ShipmentCost,AdditionalCost".Split(',')
                .SelectMany(c => "Create,Insert,ReadById,Search,ExportReport,SendPDFToClient,UploadFile,Delete".Split(',').Select(p => c + "." + p)).ToArray());
            async Task<int> Id(string url, object body) => (int)(await http.PostAsJsonAsync(url, body).Read<JsonNode>())["id"];
            int w = await Id("UPVCUnit/insert", new { }), d = await Id("UPVCUnit/insert", new { });
            // The customer belongs to this test's client id; SaveChangesAsync fills in
            // customer.Id, which the assay body then uses.
            var customer = new Model.CustomerSection.Customer { ClientId = clientId, Email = email };
            using var scope = web.Factory.Services.CreateScope();
            var db = scope.ServiceProvider.GetService<Model.ApplicationDbContext>();
            db.Add(customer);
            await db.SaveChangesAsync();
            return (http, JsonSerializer.SerializeToNode(new
            {
                Date = "2026-12-13", CustomerId = customer.Id,
                UPVCPriceListId = await Id("UPVCPriceList/insert", new { Name = "winter", Items = new[] { new { UPVCUnitId = w, Price = 1000 }, new { UPVCUnitId = d, Price = 500 } } }),
                ShipmentCostId = await Id("ShipmentCost/insert", new { Name = "truck", Price = 100 }),
                AdditionalCostId = await Id("AdditionalCost/insert", new { Price = 50 }),
                Items = new[] { new { UPVCUnitId = w, Width = 150, Height = 100, Count = 2 }, new { UPVCUnitId = d, Width = 100, Height = 200, Count = 1 } }
            }), await Id("UPVCUnit/insert", new { }), clientId);
        }

        private static Task<JsonNode> Insert(HttpClient h, JsonNode a) => h.PostAsJsonAsync("UPVCAssay/insert", a).Read<JsonNode>();

        [Fact]
        public async Task AssayIsPricedFromItsList()
        {
            var (http, assay, unpriced, _) = await Setup();
            Assert.Equal("2", (await http.PostAsJsonAsync("UPVCPriceList/search", new { Name = "wint" }).Read<JsonNode>())["list"][0]["itemCount"].ToString());

            var saved = await Insert(http, assay);
            // 4150 matches 2 × 1.5 m² × 1000 + 2 m² × 500 + 100 + 50, reading width and height as
            // centimetres.
            Assert.Equal(4150, (decimal)saved["totalPrice"]);
            // The customer is new to this Setup, so exactly one assay is found.
            Assert.Equal("1", (await http.PostAsJsonAsync("UPVCAssay/search", new { CustomerId = (int)assay["CustomerId"] }).Read<JsonNode>())["total"].ToString());

            assay["Items"][0]["UPVCUnitId"] = unpriced;
            // Posted without Insert, so the rejection is read as body text instead of throwing.
            Assert.Equal($"The price list has no price for the unit {unpriced}.", await (await http.PostAsJsonAsync("UPVCAssay/insert", assay)).Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task ReportsCostsAndMail()
        {
            // A unique address lets this test's mail be picked out of a shared mail directory.
            var email = $"{Guid.NewGuid():N}@x.org";
            var (http, assay, _, _) = await Setup(email);
            var id = (await Insert(http, assay))["id"];
            async Task<string> Type(string url) => (await http.GetAsync(url)).Content.Headers.ContentType?.MediaType;
            Assert.Equal(("application/pdf", "application/pdf"), (await Type($"UPVCAssay/UPVCAssayReport/{id}"), await Type($"UPVCAssay/UPVCAssayCuttingReport/{id}")));
            var costs = "UPVCAssay/GetLatestCostsForCustomer/LatestCostsForCustomer/";
            Assert.Equal("truck", (await http.GetFromJsonAsync<JsonNode>(costs + assay["CustomerId"]))["shipmentCost"]["name"].ToString());
            // An unknown customer id yields a successful reply whose body is JSON null.
            Assert.Equal("null", await http.GetStringAsync(costs + "0"));

            await http.GetAsync($"UPVCAssay/SendPDFClient/{id}");
            // Single fails unless exactly one message in the maildir's new folder names this
            // address.
            var mail = Directory.GetFiles((Environment.GetEnvironmentVariable("CLIENTSERVER_MAILDIR") ?? "/tmp/clientserver-mail") + "/new").Select(File.ReadAllText).Single(m => m.Contains(email));
            // Removing "=\n" rejoins quoted-printable soft line breaks; the text after the last ":
            // " is the link, which must serve a PDF.
            Assert.Equal("application/pdf", await Type(mail.Replace("=\n", "").Split(": ")[^1].Trim()));
            Assert.Equal(HttpStatusCode.BadRequest, (await http.GetAsync("UPVCAssay/SendPDFClient/0")).StatusCode);
        }

        [Fact]
        public async Task ImagesGoToBlobs()
        {
            var (http, assay, pane, clientId) = await Setup();
            // A form carrying the id field and a one-byte file named a.b.png.
            MultipartFormDataContent Form(string field, object id) => new() { { new StringContent($"{id}"), field }, { new ByteArrayContent([1]), "file", "a.b.png" } };
            await http.PostAsync("UPVCUnit/UploadFile", Form("UPVCUnitId", pane));
            var unit = await http.GetFromJsonAsync<JsonNode>($"UPVCUnit/getbyid/{pane}");
            // The stored path ends in the client id, a fixed upvc-unit-file segment, the unit id
            // and the stored file name.
            Assert.EndsWith($"/{clientId}.upvc-unit-file.{pane}.{unit["imageFileName"]}", $"{unit["imageAzurePath"]}");

            var item = (await Insert(http, assay))["items"][0]["id"];
            var blob = await http.PostAsync("UPVCAssayItemImage/UploadImage", Form("UPVCAssayItemId", item)).Read<string>();
            // A bare client without the bearer token fetches the blob URL straight from the
            // storage emulator.
            var azurite = new HttpClient();
            Assert.Equal(HttpStatusCode.OK, (await azurite.GetAsync(blob)).StatusCode);
            await http.DeleteAsync($"UPVCAssayItemImage/RemoveImage/{item}");
            // Removing the image deletes the blob as well.
            Assert.Equal(HttpStatusCode.NotFound, (await azurite.GetAsync(blob)).StatusCode);
        }
    }
}
