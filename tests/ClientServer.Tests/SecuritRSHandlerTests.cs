/*
 * Prices assays for three product lines, Securit, RS and Handler, each against its own price list,
 * and checks the total. Found then checks the search, term lookup and PDF report for each line.
 * Responses are read as raw JSON using the camel-case names id, totalPrice, total and list. Each
 * client gets the Create, Search, View, ExportReport and Print rights on the controllers it is
 * given.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace ClientServer.Tests
{
    [Collection("web")]
    public class SecuritRSHandlerTests
    {
        private readonly WebFixture web;

        public SecuritRSHandlerTests(WebFixture web)
        {
            this.web = web;
        }

        private HttpClient Http(params string[] controllers) => web.Client(web.NewClientId(), controllers
            .SelectMany(c => new[] { "Create", "Search", "View", "ExportReport", "Print" }.Select(p => c + "." + p)).ToArray());

        private static Task<JsonElement> Post(HttpClient http, string url, object body) => http.PostAsJsonAsync(url, body).Read<JsonElement>();

        private static int Id(JsonElement e) => e.GetProperty("id").GetInt32();

        private static decimal Total(JsonElement e) => e.GetProperty("totalPrice").GetDecimal();

        /// <summary>Searches, finds the list by term, gets the PDF.</summary>
        private static async Task Found(HttpClient http, string line, JsonElement assay)
        {
            // Every price list is named "std", so the term "st" must match exactly the one this
            // client created.
            Assert.Equal(1, (await Post(http, line + "PriceList/search", new { Name = "st" })).GetProperty("total").GetInt32());
            Assert.Single(await http.GetFromJsonAsync<JsonElement[]>(line + "PriceList/SearchByTerm?term=st"));
            // The assay found for customer 1 must carry the same total that the insert returned.
            Assert.Equal(Total(assay), Total((await Post(http, line + "Assay/search", new { CustomerId = 1 })).GetProperty("list")[0]));
            // The report URL repeats the line name, for example
            // "SecuritAssay/SecuritAssayReport/{id}".
            var pdf = await http.GetByteArrayAsync($"{line}Assay/{line}AssayReport/{Id(assay)}");
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        }

        [Fact]
        public async Task SecuritPricesItemsByAreaAndProductsByQuantity()
        {
            var http = Http("SecuritPriceList", "SecuritAssay");
            var list = await Post(http, "SecuritPriceList/insert", new { Name = "std", Items = new[] { new { SecuritUnitId = 1, Price = 100 } },
                ProductItems = new[] { new { ProductId = 5, Price = 7 } } });
            var assay = await Post(http, "SecuritAssay/insert", new { CustomerId = 1, SecuritPriceListId = Id(list),
                Items = new[] { new { SecuritUnitId = 1, Width = 100, Height = 200, Count = 2 }, new { SecuritUnitId = 1, Width = 50, Height = 50, Count = 1 } },
                Products = new[] { new { ProductId = 5, Quantity = 3 } } });
            // The asserted numbers fit width × height × count ÷ 10000 × price. 100×200×2 = 40000
            // gives 4 × 100 = 400, and 50×50 = 2500 gives 0.25 × 100 = 25. The 3 products at 7 add
            // 21.
            Assert.Equal(400 + 25 + 21, Total(assay));
            await Found(http, "Securit", assay);
        }

        [Fact]
        public async Task RSPricesItemsByAreaFromTheUnitsPriceRow()
        {
            var http = Http("RSPriceList", "RSAssay");
            // The RS price list sets one price per unit directly, and the assay names no list.
            await Post(http, "RSPriceList/insert", new { Name = "std", RSUnitId = 1, Price = 30 });
            var assay = await Post(http, "RSAssay/insert", new { CustomerId = 1,
                Items = new[] { new { RSUnitId = 1, Width = 200, Height = 150, Count = 1 }, new { RSUnitId = 1, Width = 100, Height = 100, Count = 3 } } });
            // 200×150 = 30000 and 100×100×3 = 30000. Each is 3 area units at 30, so 90 + 90.
            Assert.Equal(90 + 90, Total(assay));
            await Found(http, "RS", assay);
        }

        [Fact]
        public async Task HandlerPricesItemsByCountAndProductsByQuantity()
        {
            var http = Http("HandlerPriceList", "HandlerAssay");
            var list = await Post(http, "HandlerPriceList/insert", new { Name = "std", Items = new[] { new { HandlerUnitId = 1, Price = 9 } },
                ProductItems = new[] { new { ProductId = 5, Price = 7 } } });
            var assay = await Post(http, "HandlerAssay/insert", new { CustomerId = 1, HandlerPriceListId = Id(list),
                Items = new[] { new { HandlerUnitId = 1, Count = 4 } }, Products = new[] { new { ProductId = 5, Quantity = 2.5 } } });
            // 4 units at 9 make 36, and 2.5 products at 7 make 17.5, so quantities may be
            // fractional.
            Assert.Equal(36 + 17.5m, Total(assay));
            await Found(http, "Handler", assay);
        }

        [Fact]
        public async Task WhatTheListDoesNotPriceIsRefusedAndTheReportNeedsPrint()
        {
            // This new client has no RS price list, so unit 1 has no price and the insert is
            // refused with 400.
            var refused = await Http("RSAssay").PostAsJsonAsync("RSAssay/insert", new { CustomerId = 1, Items = new[] { new { RSUnitId = 1, Width = 1, Height = 1, Count = 1 } } });
            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
            var viewer = web.Client(web.NewClientId(), "RSAssay.View");
            // With only View, the report is refused with 403, so printing needs the Print right.
            Assert.Equal(HttpStatusCode.Forbidden, (await viewer.GetAsync("RSAssay/RSAssayReport/1")).StatusCode);
        }
    }
}
