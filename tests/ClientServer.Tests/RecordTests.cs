/*
 * Checks the generic record controllers. Unit gets a full insert, list, get, edit and delete
 * round. Every listed controller must insert and list a row. Records are kept per client, missing
 * permissions give 403, a missing token gives 401, the shared lookups are checked, and the
 * category-cycle rule is tested. Each test builds new clients through the fixture, with rights
 * named "controller.action" produced by All.
 */
using System.Net;
using System.Net.Http.Json;
using ClientModel.ProductSection;
using ClientModel.TuningSection;

namespace ClientServer.Tests
{
    [Collection("web")]
    public class RecordTests
    {
        private readonly WebFixture web;

        public RecordTests(WebFixture web)
        {
            this.web = web;
        }

        /// <summary>
        /// Gives six rights per controller, for example "Unit.Read" up to "Unit.Delete".
        /// </summary>
        private static string[] All(string controller) =>
            new[] { "Read", "ReadByCode", "ReadById", "Create", "Update", "Delete" }.Select(p => controller + "." + p).ToArray();

        [Fact]
        public async Task RecordActionsInsertListGetEditAndDelete()
        {
            var http = web.Client(web.NewClientId(), All("Unit"));
            await http.PostAsJsonAsync("Unit/insert", new { Name = "kg" });
            var second = await http.PostAsJsonAsync("Unit/insert", new { Name = "box" }).Read<UnitViewModel>();
            // Codes are numbered per client from 1. The client is new, so "kg" took 1 and "box"
            // gets 2.
            Assert.Equal(2, second.Code);

            // The list returns the rows in insertion order.
            Assert.Equal(new[] { "kg", "box" }, (await http.GetFromJsonAsync<List<UnitViewModel>>("Unit/getall")).Select(u => u.Name));
            Assert.Equal(second.Id, (await http.GetFromJsonAsync<UnitViewModel>("Unit/getbycode/2")).Id);

            // The edit sends Code 9, but the stored code stays 2, so the code cannot be changed
            // through edit.
            var edited = await http.PutAsJsonAsync("Unit/edit", new { second.Id, Name = "carton", Code = 9 }).Read<UnitViewModel>();
            Assert.Equal(("carton", 2), (edited.Name, edited.Code));
            Assert.Equal("carton", (await http.GetFromJsonAsync<UnitViewModel>($"Unit/getbyid/{second.Id}")).Name);

            Assert.Equal(HttpStatusCode.OK, (await http.DeleteAsync($"Unit/delete/{second.Id}")).StatusCode);
            // Once a row is deleted, reading it by id gives 400 rather than 404.
            Assert.Equal(HttpStatusCode.BadRequest, (await http.GetAsync($"Unit/getbyid/{second.Id}")).StatusCode);
        }

        [Fact]
        public async Task EveryRecordControllerOfTheGenericActionsInsertsAndLists()
        {
            var names = new[] { "Manufacturer", "ProductCategory", "ProductPriceType", "StockDocumentClassification", "SupplierCompany",
                "ClientMoneyTransactionCategory", "ExpenseCategory", "ShipmentCost", "AdditionalCost", "AssayStatus", "UPVCGlassType",
                "UPVCUnitColor", "UPVCUnitType", "SilkType", "AsbisarType", "SecuritColor", "SecuritGlassType", "SecuritUnit",
                "SecuritUnitType", "AccessoriesStairs", "RSMotorType", "RSRemoteType", "RSUnit", "RSUnitType", "RSUploadType",
                "HandlerUnit", "FurnitureType", "Machine", "Worker" };
            // One client holds all six rights on every listed controller.
            var http = web.Client(web.NewClientId(), names.SelectMany(All).ToArray());
            foreach (var name in names)
            {
                // The controller name is the assertion message, so a failure names the controller
                // that refused the insert.
                Assert.True((await http.PostAsJsonAsync(name + "/insert", new { Name = "n" })).IsSuccessStatusCode, name);
                // Each list is read as UnitViewModel because only its length is checked. It must
                // hold exactly the one row just inserted.
                Assert.Single(await http.GetFromJsonAsync<List<UnitViewModel>>(name + "/getall"));
            }
        }

        [Fact]
        public async Task AnotherClientNeitherSeesNorChangesTheRecords()
        {
            // One client creates the unit, and a second new client tries to read and change it.
            var unit = await web.Client(web.NewClientId(), All("Unit")).PostAsJsonAsync("Unit/insert", new { Name = "kg" }).Read<UnitViewModel>();
            var other = web.Client(web.NewClientId(), All("Unit"));

            Assert.Empty(await other.GetFromJsonAsync<List<UnitViewModel>>("Unit/getall"));
            // Another client's id acts as if it did not exist: get, edit and delete all give 400.
            Assert.Equal(HttpStatusCode.BadRequest, (await other.GetAsync($"Unit/getbyid/{unit.Id}")).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, (await other.PutAsJsonAsync("Unit/edit", new { unit.Id, Name = "x" })).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, (await other.DeleteAsync($"Unit/delete/{unit.Id}")).StatusCode);
        }

        [Fact]
        public async Task MissingPermissionIs403AndMissingTokenIs401()
        {
            // This client may read Units but not create them. The Manufacturer right shows that a
            // right on another controller does not count.
            var reader = web.Client(web.NewClientId(), "Unit.Read", "Manufacturer.Create");
            Assert.Equal(HttpStatusCode.Forbidden, (await reader.PostAsJsonAsync("Unit/insert", new { Name = "kg" })).StatusCode);
            Assert.Equal(HttpStatusCode.OK, (await reader.GetAsync("Unit/getall")).StatusCode);
            // The factory's own client sends no token, so the request is 401 rather than 403.
            Assert.Equal(HttpStatusCode.Unauthorized, (await web.Factory.CreateClient().GetAsync("Unit/getall")).StatusCode);
        }

        [Fact]
        public async Task SystemLookupsListTheSeedRowsAndTheRowsOfAParent()
        {
            // A client with no rights at all may still read these lookups.
            var http = web.Client(web.NewClientId());
            Assert.Contains((await http.GetFromJsonAsync<List<CountryViewModel>>("Country/getall")), c => c.Id == 1);
            // The list filtered by country 1 holds only that country's states. The unfiltered list
            // is longer, so other countries have states too.
            var states = await http.GetFromJsonAsync<List<StateViewModel>>("State/getall/1");
            Assert.NotEmpty(states);
            Assert.All(states, s => Assert.Equal(1, s.CountryId));
            Assert.True((await http.GetFromJsonAsync<List<StateViewModel>>("State/getall")).Count > states.Count);
            // These lookups are read as CountryViewModel because only the presence of rows is
            // checked.
            foreach (var name in new[] { "HeardAboutUs", "MovingFurnitureStatus", "Town", "Township" })
                Assert.NotEmpty(await http.GetFromJsonAsync<List<CountryViewModel>>(name + "/getall"));
        }

        [Fact]
        public async Task CategoryCannotMoveIntoItsOwnSubtree()
        {
            var http = web.Client(web.NewClientId(), All("ProductCategory"));
            var a = await http.PostAsJsonAsync("ProductCategory/insert", new { Name = "a" }).Read<ProductCategoryViewModel>();
            var b = await http.PostAsJsonAsync("ProductCategory/insert", new { Name = "b", ParentId = a.Id }).Read<ProductCategoryViewModel>();
            var c = await http.PostAsJsonAsync("ProductCategory/insert", new { Name = "c", ParentId = b.Id }).Read<ProductCategoryViewModel>();

            // a is the parent of b, which is the parent of c. Moving a under its grandchild c, or
            // under itself, is refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, (await http.PutAsJsonAsync("ProductCategory/edit", new { a.Id, a.Name, ParentId = c.Id })).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, (await http.PutAsJsonAsync("ProductCategory/edit", new { a.Id, a.Name, ParentId = a.Id })).StatusCode);
            // Moving c up directly under a is allowed.
            Assert.Equal(a.Id, (await http.PutAsJsonAsync("ProductCategory/edit", new { c.Id, c.Name, ParentId = a.Id }).Read<ProductCategoryViewModel>()).ParentId);
        }
    }
}
