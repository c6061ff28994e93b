/*
 * Drives the supplier, cheque, seller and expense endpoints over HTTP and checks the figures they
 * report. Helpers post bodies and either read one field from a successful JSON reply or return the
 * bare status code, so expected failures do not throw. Each test inserts its own records and then
 * asserts on statistics, searches and PDF reports built from them. Because each test has a fresh
 * client id, other tests' rows stay out of its counts.
 */
using static System.Net.HttpStatusCode;
using System.Net.Http.Json;
using System.Text.Json;
using ClientModel.SupplierSection;

namespace ClientServer.Tests
{
    /// <summary>
    /// Sharing the web collection gives these tests the one WebFixture, and with it one app and one
    /// test database.
    /// </summary>
    [Collection("web")]
    public class SupplierTests(WebFixture web)
    {
        /// <summary>
        /// Grants every PermissionTypeEnum name on each listed section as a "Section.Permission"
        /// claim; xUnit builds a new instance per test, so each test gets a new client id.
        /// </summary>
        private readonly HttpClient http = web.Client(web.NewClientId(), "PurchaseInvoice ReturnedPurchaseInvoice Supplier SupplierMoneyTransaction SupplierBankCheck CustomerBankCheck Seller Expense ExpenseCategory"
            .Split(' ').SelectMany(c => Enum.GetNames<Core.Enum.Table.PermissionTypeEnum>().Select(p => c + "." + p)).ToArray());

        /// <summary>
        /// Read throws on any non-success status, so a failed insert stops the test here.
        /// </summary>
        private async Task<int> Id(string url, object body) => (await http.PostAsJsonAsync(url, body).Read<JsonElement>()).GetProperty("id").GetInt32();
        /// <summary>
        /// One item of product 1 at price 2 makes the total twice the quantity; the same id fills
        /// SupplierId and PurchaseInvoiceId, so one shape serves invoices and returns.
        /// </summary>
        private static object Doc(int party, int quantity) =>
            new { SupplierId = party, PurchaseInvoiceId = party, Date = "2026-12-01", Items = new[] { new { ProductId = 1, Quantity = quantity, UnitPrice = 2 } } };
        private async Task<int> Total(string url, object body) => (await http.PostAsJsonAsync(url, body).Read<JsonElement>()).GetProperty("total").GetInt32();
        private async Task<System.Net.HttpStatusCode> Get(string url) => (await http.GetAsync(url)).StatusCode;
        private async Task<System.Net.HttpStatusCode> Post(string url, object body) => (await http.PostAsJsonAsync(url, body)).StatusCode;
        /// <summary>
        /// Checks only that the body begins with the PDF file signature.
        /// </summary>
        private async Task Pdf(string url) => Assert.StartsWith("%PDF", await http.GetStringAsync(url));
        private Task<SupplierStatisticsViewModel> Figures(int id) => http.GetFromJsonAsync<SupplierStatisticsViewModel>($"SupplierMoneyTransaction/statistics/{id}");

        [Fact]
        public async Task PaymentsReceiptsAndChecksMakeTheSuppliersBalance()
        {
            var acme = await Id("Supplier/insert", new { Name = "Acme" });
            var beta = await Id("Supplier/insert", new { Name = "Beta" });
            await Id("SupplierMoneyTransaction/insert", new { SupplierId = acme, Date = "2026-12-01", Amount = 300 });
            await Id("SupplierMoneyTransaction/insert", new { SupplierId = acme, Date = "2026-12-02", Amount = 50, IsReceived = true });
            await Id("SupplierBankCheck/insert", new { SupplierId = acme, Number = "1", Amount = 100, DueDate = "2027-01-10" });
            // The return of 4 is built on the id of the 10-unit invoice, giving purchases of 20
            // and returns of 8.
            await Id("ReturnedPurchaseInvoice/insert", Doc(await Id("PurchaseInvoice/insert", Doc(acme, 10)), 4));

            var f = await Figures(acme);
            // The expected balance is 20 − 8 − 300 + 50 − 100 = −338: purchases less returns and
            // paid, plus received, less checks given.
            Assert.Equal((20m, 8m, 300m, 50m, 100m, -338m), (f.Purchases, f.ReturnedPurchases, f.Paid, f.Received, f.ChecksGiven, f.Balance));
            Assert.Equal(-338m, (await http.GetFromJsonAsync<SupplierStatisticsViewModel>($"Supplier/UpdateStatistics/{acme}")).Balance);
            // The list holds only this client's two suppliers, Acme then Beta, and Beta has no
            // movements.
            Assert.Equal(new[] { -338m, 0m }, (await http.GetFromJsonAsync<List<SupplierStatisticsViewModel>>("Supplier/UpdateStatistics")).Select(x => x.Balance));

            Assert.Equal(1, await Total("Supplier/SuppliersStatisticsSearch", new { Term = "Be" }));
            Assert.Equal(1, await Total("Supplier/Search", new { Term = "Ac" }));
            // Acme matches the term and Beta is added through includeIds, hence two.
            Assert.Equal(2, (await http.GetFromJsonAsync<List<object>>($"Supplier/SearchByTerm?term=Ac&includeIds={beta}")).Count);
            // Only the 50 received on 12-02 is on or after FromDate; the 300 of 12-01 is not.
            Assert.Equal(1, await Total("SupplierMoneyTransaction/Search", new { SupplierId = acme, FromDate = "2026-12-02" }));
            // The only check falls due on 2027-01-10, after ToDueDate.
            Assert.Equal(0, await Total("SupplierBankCheck/Search", new { ToDueDate = "2027-01-01" }));
            await Pdf("Supplier/report");
        }

        [Fact]
        public async Task ACheckIsTransferredOrCollectedOnlyFromReceived()
        {
            var supplier = await Id("Supplier/insert", new { Name = "Acme" });
            var check = await Id("CustomerBankCheck/insert", new { CustomerId = 1, Number = "K1", Amount = 200, DueDate = "2027-02-01" });
            var transfer = new { CustomerBankCheckId = check, SupplierId = supplier, Date = "2026-12-13" };
            var collect = new { CustomerBankCheckId = check, BankAccount = "A1", Date = "2026-12-13" };

            // The transfer's status is not checked here; the Paid figure below shows whether it
            // took effect.
            await Post("CustomerBankCheck/TransferBankCheckToSupplier", transfer);
            // A customer check handed to the supplier counts as 200 paid to it.
            Assert.Equal(200m, (await Figures(supplier)).Paid);
            // While the check stands transferred, collecting it is refused.
            Assert.Equal(BadRequest, await Post("CustomerBankCheck/CustomerBankCheckCollection", collect));
            Assert.Equal(OK, await Get($"CustomerBankCheck/CancelTransferBankCheckToSupplier/{check}"));
            Assert.Equal(0m, (await Figures(supplier)).Paid);
            // A second cancel is refused once the transfer has been undone.
            Assert.Equal(BadRequest, await Get($"CustomerBankCheck/CancelTransferBankCheckToSupplier/{check}"));

            await Post("CustomerBankCheck/CustomerBankCheckCollection", collect);
            Assert.Equal(1, await Total("CustomerBankCheck/Search", new { State = 1 }));
            await Pdf("CustomerBankCheck/Report");
            Assert.Equal(OK, await Get($"CustomerBankCheck/CancelCustomerBankCheckCollection/{check}"));
        }

        [Fact]
        public async Task SellersAndExpensesAreSearched()
        {
            await Id("Seller/insert", new { Name = "Sara" });
            Assert.Equal(1, await Total("Seller/Search", new { Term = "ar" }));
            Assert.Single(await http.GetFromJsonAsync<List<object>>("Seller/SearchByTerm?term=Sa"));

            var parent = await Id("ExpenseCategory/insert", new { Name = "Office" });
            var child = await Id("ExpenseCategory/insert", new { Name = "Paper", ParentId = parent });
            await Id("Expense/insert", new { ExpenseCategoryId = child, Date = "2026-12-05", Amount = 12 });
            // The expense sits under the child category, yet searching by the parent finds it, and
            // ToDate includes the expense's own day.
            Assert.Equal(1, await Total("Expense/Search", new { ExpenseCategoryId = parent, ToDate = "2026-12-05" }));
        }
    }
}
