using System.Net;
using System.Net.Http.Json;
using ClientModel.StockTransactionSection.Invoice;
using ClientModel.StockTransactionSection.Sales;
using Core.Model;
using Microsoft.Extensions.DependencyInjection;
using Model;
using Model.ProductSection;

namespace ClientServer.Tests
{
    [Collection("web")]
    public class InvoiceTests(WebFixture web)
    {
        private static readonly string[] Rights = ["View", "Search", "ShowDetails", "Add", "Insert", "Edit", "Update", "Delete",
            "ExportReport", "Report", "A5InvoicePrint", "ReceiptInvoicePrint", "RebuildLog", "RebuildStockLog"];

        private (HttpClient, int[]) Start()
        {
            var clientId = web.NewClientId();
            using var scope = web.Factory.Services.CreateScope();
            var db = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
            var products = new[] { "Bolt", "Nut" }.Select(n => new Product { ClientId = clientId, Name = n }).ToArray();
            db.AddRange(products);
            db.SaveChanges();
            return (web.Client(clientId, new[] { "PurchaseInvoice", "ReturnedPurchaseInvoice", "SalesBill", "ReturnedSalesBill" }
                .SelectMany(c => Rights.Select(r => c + "." + r)).ToArray()), products.Select(p => p.Id).ToArray());
        }

        private static Dictionary<string, object> Doc(string party, int partyId, params (int Product, decimal Quantity)[] items) => new Dictionary<string, object>
        {
            ["Date"] = "2026-12-10", ["ClientStockId"] = 1, ["ClientBranchId"] = 1, [party] = partyId, ["SellerId"] = 1,
            ["Items"] = items.Select(i => new { ProductId = i.Product, i.Quantity, UnitPrice = 2 })
        };

        private static async Task Pdf(HttpClient http, string url) => Assert.StartsWith("%PDF", await http.GetStringAsync(url));

        [Fact]
        public async Task PurchaseInvoiceIsSavedEditedSearchedReportedAndDeleted()
        {
            var (http, p) = Start();
            var invoice = await http.PostAsJsonAsync("PurchaseInvoice/insert", Doc("SupplierId", 5, (p[0], 10), (p[1], 5))).Read<PurchaseInvoiceViewModel>();
            Assert.Equal(30, invoice.Total);
            var edit = Doc("SupplierId", 5, (p[0], 1));
            edit["Id"] = invoice.Id;
            var edited = await http.PutAsJsonAsync("PurchaseInvoice/edit", edit).Read<PurchaseInvoiceViewModel>();
            Assert.Equal((invoice.Code, 2m), (edited.Code, edited.Total));

            Assert.Equal(1, (await http.PostAsJsonAsync("PurchaseInvoice/Search", new { FromDate = "2026-12-10", SupplierId = 5 }).Read<SearchResponseViewModel>()).Total);
            Assert.Equal(0, (await http.PostAsJsonAsync("PurchaseInvoice/Search", new { FromDate = "2026-12-11" }).Read<SearchResponseViewModel>()).Total);
            Assert.Equal(0, (await http.PostAsJsonAsync("PurchaseInvoice/Search", new { SupplierId = 6 }).Read<SearchResponseViewModel>()).Total);
            await Pdf(http, $"PurchaseInvoice/Report/{invoice.Id}");
            Assert.Equal(HttpStatusCode.BadRequest, (await http.GetAsync("PurchaseInvoice/Report/0")).StatusCode);

            Assert.Equal(HttpStatusCode.OK, (await http.DeleteAsync($"PurchaseInvoice/delete/{invoice.Id}")).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, (await http.GetAsync($"PurchaseInvoice/getbyid/{invoice.Id}")).StatusCode);
        }

        [Fact]
        public async Task AReturnTakesNoMoreThanIsLeftToReturn()
        {
            var (http, p) = Start();
            var invoice = await http.PostAsJsonAsync("PurchaseInvoice/insert", Doc("SupplierId", 5, (p[0], 10), (p[1], 5), (p[0], 2))).Read<PurchaseInvoiceViewModel>();
            var first = await http.PostAsJsonAsync("ReturnedPurchaseInvoice/insert", Doc("PurchaseInvoiceId", invoice.Id, (p[0], 11))).Read<ReturnedPurchaseInvoiceViewModel>();
            var left = await http.GetFromJsonAsync<PurchaseInvoiceViewModel>($"ReturnedPurchaseInvoice/CheckReturnedPurchaseInvoice/{invoice.Code}/1");
            Assert.Equal(new[] { 0m, 5, 1 }, left.Items.Select(i => i.Quantity));

            Assert.Equal(HttpStatusCode.BadRequest, (await http.PostAsJsonAsync("ReturnedPurchaseInvoice/insert", Doc("PurchaseInvoiceId", invoice.Id, (p[0], 2)))).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, (await http.GetAsync($"ReturnedPurchaseInvoice/CheckReturnedPurchaseInvoice/{invoice.Code}/2")).StatusCode);
            var again = Doc("PurchaseInvoiceId", invoice.Id, (p[0], 12));
            again["Id"] = first.Id;
            Assert.Equal(HttpStatusCode.OK, (await http.PutAsJsonAsync("ReturnedPurchaseInvoice/edit", again)).StatusCode);
            Assert.Equal(1, (await http.PostAsJsonAsync("ReturnedPurchaseInvoice/Search", new { SupplierId = 5 }).Read<SearchResponseViewModel>()).Total);
        }

        [Fact]
        public async Task ASalesBillAndItsReturnPrintInEachForm()
        {
            var (http, p) = Start();
            var bill = await http.PostAsJsonAsync("SalesBill/insert", Doc("CustomerId", 7, (p[0], 3), (p[1], 1))).Read<SalesBillViewModel>();
            foreach (var form in new[] { "Report", "A5Report", "ReceiptReport" })
                await Pdf(http, $"SalesBill/{form}/{bill.Id}");
            Assert.Equal(HttpStatusCode.BadRequest, (await http.GetAsync("SalesBill/A5Report/0")).StatusCode);

            var back = await http.PostAsJsonAsync("ReturnedSalesBill/insert", Doc("SalesBillId", bill.Id, (p[1], 1))).Read<ReturnedSalesBillViewModel>();
            Assert.Equal(new[] { 3m, 0 }, (await http.GetFromJsonAsync<SalesBillViewModel>($"ReturnedSalesBill/CheckReturnedSalesBill/{bill.Code}/1")).Items.Select(i => i.Quantity));
            await Pdf(http, $"ReturnedSalesBill/Report/{back.Id}");
            Assert.Equal(1, (await http.PostAsJsonAsync("SalesBill/Search", new { CustomerId = 7, SellerId = 1 }).Read<SearchResponseViewModel>()).Total);
            Assert.Equal(0, (await http.PostAsJsonAsync("ReturnedSalesBill/Search", new { CustomerId = 8 }).Read<SearchResponseViewModel>()).Total);
        }
    }
}
