/*
 * Checks that stock documents move per-stock balances, and that editing or deleting a document
 * moves them back. It also checks that the stock log can be recalculated and rebuilt, and that
 * document searches filter correctly and need their right. Post puts products 1, 2… in item order
 * and sends ToClientStockId, which only transfers use. Balances formats each row as
 * "stock/product:quantity", ordered by stock and then product.
 */
using System.Net.Http.Json;
using ClientModel.StockTransactionSection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Model;
using Model.StockTransactionSection;

namespace ClientServer.Tests
{
    [Collection("web")]
    public class StockTests(WebFixture web)
    {
        private record Page<T>(int Total, List<T> List);

        private HttpClient Http(int clientId) => web.Client(clientId, new[] { "StockIncoming", "StockOutcoming", "StockTransfer", "OrderRequest", "StockTransactionReport" }
            .SelectMany(c => new[] { "Create", "ReadById", "Update", "Delete", "Search", "View", "RebuildLog", "RebuildStockBalance" }.Select(p => c + "." + p)).ToArray());

        /// <summary>
        /// Every controller's response is read as StockIncomingViewModel. The tests use only its
        /// Id, Code and Items.
        /// </summary>
        private static Task<StockIncomingViewModel> Post(HttpClient http, string controller, string date, int stock, int to, params int[] items) =>
            http.PostAsJsonAsync(controller + "/insert", new { Date = date, ClientStockId = stock, ToClientStockId = to, Items = items.Select((q, i) => new { ProductId = i + 1, Quantity = q }) }).Read<StockIncomingViewModel>();

        private static async Task<string> Balances(HttpClient http) => string.Join(" ", (await http.PostAsJsonAsync("StockTransactionReport/ActualStockProduct", new { })
            .Read<Page<StockBalanceViewModel>>()).List.OrderBy(b => (b.ClientStockId, b.ProductId)).Select(b => $"{b.ClientStockId}/{b.ProductId}:{b.Quantity:0}"));

        [Fact]
        public async Task DocumentsMoveBalancesAndEditOrDeleteMoveThemBack()
        {
            var http = Http(web.NewClientId());
            await Post(http, "StockIncoming", "2026-12-01", 1, 0, 10, 5);
            var outgoing = await Post(http, "StockOutcoming", "2026-12-02", 1, 0, 3);
            var transfer = await Post(http, "StockTransfer", "2026-12-03", 1, 2, 2);
            await Post(http, "OrderRequest", "2026-12-03", 1, 0, 50);
            // Stock 1 gets 10 of product 1 and 5 of product 2. It then loses 3 outgoing and 2
            // transferred to stock 2, giving 5. The order request for 50 changes no balance.
            Assert.Equal("1/1:5 1/2:5 2/1:2", await Balances(http));
            Assert.Equal(5, (await http.PostAsJsonAsync("StockTransactionReport/StockTransactionLog", new { }).Read<Page<object>>()).Total);

            outgoing.Items[0].Quantity = 4;
            await http.PutAsJsonAsync("StockOutcoming/edit", outgoing);
            Assert.Equal(4, (await http.GetFromJsonAsync<StockOutcomingViewModel>($"StockOutcoming/getbyid/{outgoing.Id}")).Items.Single().Quantity);
            // Raising the outgoing quantity from 3 to 4 takes one more from stock 1, which leaves
            // 4.
            Assert.Equal("1/1:4 1/2:5 2/1:2", await Balances(http));
            await http.DeleteAsync($"StockTransfer/delete/{transfer.Id}");
            // Deleting the transfer returns 2 to stock 1, giving 6, and removes stock 2's row.
            Assert.Equal("1/1:6 1/2:5", await Balances(http));
        }

        [Fact]
        public async Task RecalculateSumsTheLogAndRebuildRewritesItFromTheDocuments()
        {
            var clientId = web.NewClientId();
            var http = Http(clientId);
            await Post(http, "StockIncoming", "2026-12-01", 1, 0, 10);
            // Deletes the log rows directly, leaving the incoming document with no log.
            using (var scope = web.Factory.Services.CreateScope())
                await scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Set<StockTransactionLog>().Where(x => x.ClientId == clientId).ExecuteDeleteAsync();

            // Recalculating from an empty log yields no balances.
            Assert.Empty(await http.GetFromJsonAsync<List<StockBalanceViewModel>>("StockTransactionReport/RecalculateStockBalance"));
            // Rebuilding from the incoming documents writes the log again and restores the 10.
            await http.GetAsync("StockIncoming/RebuildStockLog");
            Assert.Equal("1/1:10", await Balances(http));
        }

        [Fact]
        public async Task SearchesFindByDateStockAndCodeAndNeedTheirRight()
        {
            var http = Http(web.NewClientId());
            await Post(http, "StockIncoming", "2026-12-01", 1, 0, 1);
            var second = await Post(http, "StockIncoming", "2026-12-05", 2, 0, 1);
            await Post(http, "StockTransfer", "2026-12-05", 3, 4, 1);

            async Task<int> Count(string action, object filter) => (await http.PostAsJsonAsync(action, filter).Read<Page<object>>()).Total;
            // Only the incoming dated 2026-12-05 falls in the range.
            Assert.Equal(1, await Count("StockIncoming/Search", new { FromDate = "2026-12-02", ToDate = "2026-12-31" }));
            Assert.Equal(1, await Count("StockIncoming/Search", new { ClientStockId = 2, second.Code }));
            // A transfer is found by its destination stock, 4.
            Assert.Equal(1, await Count("StockTransfer/Search", new { ClientStockId = 4 }));
            // The count of three fits one row for the 12-05 incoming and two for the transfer, one
            // from stock 3 and one into stock 4.
            Assert.Equal(3, await Count("StockTransactionReport/StockTransactionLog", new { ProductId = 1, FromDate = "2026-12-02" }));
            // Client 1 holds only View, so Search is refused with 403.
            Assert.Equal(403, (int)(await web.Client(1, "StockIncoming.View").PostAsJsonAsync("StockIncoming/Search", new { })).StatusCode);
        }
    }
}
