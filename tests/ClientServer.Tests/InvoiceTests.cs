/*
 * Exercises the purchase invoice, the sales bill and the return of each through the web API. Each
 * test acts as one new client holding every listed right on the four document controllers and the
 * stock report. Tests post documents built by Doc and compare stock balances as a space-joined
 * list of quantities ordered by product id. A return names its source document through the party
 * argument. The last test deletes the client's stock log rows straight from the database and then
 * asks each controller to rebuild them.
 */
using System.Net.Http.Json;
using ClientModel.StockTransactionSection;
using ClientModel.StockTransactionSection.Invoice;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Model;
using Model.StockTransactionSection;

namespace ClientServer.Tests
{
    [Collection("web")]
    public class InvoiceTests(WebFixture web)
    {
        private record Page<T>(int Total, List<T> List);
        private static readonly string[] Docs = ["PurchaseInvoice", "ReturnedPurchaseInvoice", "SalesBill", "ReturnedSalesBill"];
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own client and
        /// sees only its own stock.
        /// </summary>
        private readonly int clientId = web.NewClientId();
        /// <summary>
        /// Built on first use through the field-backed ??=. Each right pairs a controller with an
        /// action, for example "SalesBill.Insert".
        /// </summary>
        private HttpClient http => field ??= web.Client(clientId, Docs.Append("StockTransactionReport").SelectMany(c => ("View Search ShowDetails Add Insert Edit Update "
            + "Delete ExportReport Report A5InvoicePrint ReceiptInvoicePrint RebuildStockLog RebuildLog").Split(' ').Select(r => c + "." + r)).ToArray());

        // branch 0; party: supplier, customer, invoice or bill; items: products 1, 2...
        private static object Doc(int id, int party, params decimal[] items) => new { Id = id, Date = "2026-12-10", ClientStockId = 1,
            SupplierId = party, CustomerId = party, SellerId = 1, PurchaseInvoiceId = party, SalesBillId = party, Items = items.Select((q, i) => new { ProductId = i + 1, Quantity = q, UnitPrice = 2 }) };

        /// <summary>
        /// Always inserts with Id 0. All four document types are read back as
        /// PurchaseInvoiceViewModel, since the tests use only Id, Code and Total.
        /// </summary>
        private Task<PurchaseInvoiceViewModel> Post(string controller, int party, params decimal[] items) =>
            http.PostAsJsonAsync(controller + "/insert", Doc(0, party, items)).Read<PurchaseInvoiceViewModel>();

        /// <summary>
        /// Products without a balance row are left out, so "" means there are no balance rows at
        /// all. After quantities 10 and 5 on products 1 and 2 the result is "10 5".
        /// </summary>
        private async Task<string> Balances() => string.Join(" ", (await http.PostAsJsonAsync("StockTransactionReport/ActualStockProduct", new { })
            .Read<Page<StockBalanceViewModel>>()).List.OrderBy(b => b.ProductId).Select(b => b.Quantity));

        private async Task<int> Found(string url, object filter) => (await http.PostAsJsonAsync(url, filter).Read<Page<object>>()).Total;

        private async Task<int> Get(string url) => (int)(await http.GetAsync(url)).StatusCode;

        /// <summary>
        /// Checks only that the body begins with the PDF header "%PDF".
        /// </summary>
        private async Task Pdf(string url) => Assert.StartsWith("%PDF", await http.GetStringAsync(url));

        [Fact]
        public async Task PurchaseInvoiceMovesStockAndIsEditedSearchedReportedAndDeleted()
        {
            var invoice = await Post("PurchaseInvoice", 5, 10, 5);
            // The total is 30 because (10 + 5) items at unit price 2 cost 30.
            Assert.Equal((30m, "10 5"), (invoice.Total, await Balances()));
            // The edit keeps only one item, product 1 with quantity 1, so product 2's balance row
            // disappears and the string becomes "1".
            await http.PutAsJsonAsync("PurchaseInvoice/edit", Doc(invoice.Id, 5, 1));
            Assert.Equal("1", await Balances());

            // The invoice is dated 2026-12-10, so a search from that date for supplier 5 finds it,
            // and a search from the next day finds nothing.
            Assert.Equal((1, 0), (await Found("PurchaseInvoice/Search", new { FromDate = "2026-12-10", SupplierId = 5 }),
                await Found("PurchaseInvoice/Search", new { FromDate = "2026-12-11" })));
            await Pdf($"PurchaseInvoice/Report/{invoice.Id}");
            // A report for id 0 is refused with 400.
            Assert.Equal(400, await Get("PurchaseInvoice/Report/0"));
            await http.DeleteAsync($"PurchaseInvoice/delete/{invoice.Id}");
            Assert.Equal("", await Balances());
        }

        [Fact]
        public async Task AReturnTakesNoMoreThanIsLeftToReturn()
        {
            var invoice = await Post("PurchaseInvoice", 5, 10, 5);
            // Returning 4 of product 1's 10 leaves 6 returnable, and the stock drops to "6 5".
            var first = await Post("ReturnedPurchaseInvoice", invoice.Id, 4);
            var left = await http.GetFromJsonAsync<PurchaseInvoiceViewModel>($"ReturnedPurchaseInvoice/CheckReturnedPurchaseInvoice/{invoice.Code}/0");
            Assert.Equal(("6 5", "6 5"), (string.Join(" ", left.Items.Select(i => i.Quantity)), await Balances()));

            // Asking to return 7 fails because only 6 remain.
            Assert.Equal(400, (int)(await http.PostAsJsonAsync("ReturnedPurchaseInvoice/insert", Doc(0, invoice.Id, 7))).StatusCode);
            Assert.Equal(400, await Get($"ReturnedPurchaseInvoice/CheckReturnedPurchaseInvoice/{invoice.Code}/1"));
            // Editing the first return to 10 is accepted because its own 4 count as returnable
            // again. That takes product 1 to 0 and leaves a single return for supplier 5.
            await http.PutAsJsonAsync("ReturnedPurchaseInvoice/edit", Doc(first.Id, invoice.Id, 10));
            Assert.Equal((1, "0 5"), (await Found("ReturnedPurchaseInvoice/Search", new { SupplierId = 5 }), await Balances()));
        }

        [Fact]
        public async Task ASalesBillAndItsReturnMoveStockAndPrintInEachForm()
        {
            var bill = await Post("SalesBill", 7, 3, 1);
            foreach (var form in new[] { "Report", "A5Report", "ReceiptReport" })
                await Pdf($"SalesBill/{form}/{bill.Id}");
            Assert.Equal(400, await Get("SalesBill/A5Report/0"));

            // The return gives back 1 of product 2. With the bill's 3 and 1 taken out, the
            // balances become "-3 0".
            await Pdf($"ReturnedSalesBill/Report/{(await Post("ReturnedSalesBill", bill.Id, 0, 1)).Id}");
            Assert.Equal("-3 0", await Balances());
            Assert.Equal((1, 0), (await Found("SalesBill/Search", new { CustomerId = 7, SellerId = 1 }), await Found("ReturnedSalesBill/Search", new { CustomerId = 8 })));
        }

        [Fact]
        public async Task RebuildStockLogWritesTheLogAgainFromEachDocumentType()
        {
            // Together with the next line this creates one document of each of the four types,
            // each with a single item.
            await Post("ReturnedPurchaseInvoice", (await Post("PurchaseInvoice", 5, 10)).Id, 1);
            await Post("ReturnedSalesBill", (await Post("SalesBill", 7, 3)).Id, 2);
            // Deletes the log rows directly, so every log row counted below must come from the
            // rebuild.
            using (var scope = web.Factory.Services.CreateScope())
                await scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Set<StockTransactionLog>().Where(x => x.ClientId == clientId).ExecuteDeleteAsync();
            foreach (var doc in Docs)
                await http.GetAsync(doc + "/RebuildStockLog");
            // Four documents with one item each rebuild into four log rows.
            Assert.Equal(4, await Found("StockTransactionReport/StockTransactionLog", new { }));
        }
    }
}
