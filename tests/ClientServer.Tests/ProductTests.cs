/*
 * Checks product search, lookup, last barcode and the edit lock, then price sheets and the
 * commission upload. Each test instance builds its client in the field initializer, so each test
 * runs as a new client. The upload test writes a minimal .xlsx in memory (a workbook, its
 * relationships part and one sheet of inline string cells) and posts it as a multipart file. It
 * then checks which barcodes got commissions, what the price sheet holds, and where a second
 * client's copy of the file was saved.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Http.Json;
using ClientModel.SellerSection;
using S = ClientModel.ProductSection.ProductSheetViewModel;

namespace ClientServer.Tests;

[Collection("web")]
public class ProductTests(WebFixture web)
{
    record Page(int Total, List<S> List);
    readonly HttpClient http = web.Client(web.NewClientId(), ("Product.Create Product.Update Product.Search Product.GetLastBarCode Product.RemoveLock "
        + "ProductPrice.Read ProductPrice.Add ProductPrice.GetProductByBarcode ProductPrice.UploadSellingCommission ProductPriceType.Create StockIncoming.Create").Split(' '));

    Task<T> Post<T>(string url, object body) => http.PostAsJsonAsync(url, body).Read<T>();
    Task<T> Get<T>(string url) => http.GetFromJsonAsync<T>(url);
    /// <summary>
    /// New products go into category 7 unless a category is given.
    /// </summary>
    Task<S> Add(string name, string barCode, int productCategoryId = 7) => Post<S>("Product/insert", new { name, barCode, productCategoryId });

    [Fact]
    public async Task ProductsAreSearchedLookedUpGiveTheLastBarCodeAndKeepTheLock()
    {
        S[] p = [await Add("apple", "A1"), await Add("apricot", "A2"), await Add("banana", "B1", 8)];
        // With a page size of 1 only one row comes back, but Total still counts both "ap" products
        // in category 7. The test expects apricot to be that row.
        var page = await Post<Page>("Product/Search", new { Term = "ap", ProductCategoryId = 7, PageSize = 1 });
        Assert.Equal((2, p[1].Id), (page.Total, page.List[0].Id));
        // Puts 6 apricots into stock 4, so only apricot has a non-zero balance there.
        await Post<object>("StockIncoming/insert", new { Date = "2026-12-01", ClientStockId = 4, Items = new[] { new { ProductId = p[1].Id, Quantity = 6 } } });
        // includeIds brings in banana even though it matches neither the term nor the category.
        // Balances are read for stock 4.
        var found = await Get<S[]>($"Product/SearchByTerm?term=ap&productCategoryId=7&includeIds={p[2].Id}&ClientStockId=4");
        Assert.Equal($"{p[0].Id}:0 {p[1].Id}:6 {p[2].Id}:0", string.Join(" ", found.Select(x => $"{x.Id}:{x.Balance:0}")));
        // The last barcode in category 7 is "A2". The empty category 9 returns the JSON text
        // "null".
        Assert.Equal(("A2", "null"), (await http.GetStringAsync("Product/GetLastBarCode/7"), await http.GetStringAsync("Product/GetLastBarCode/9")));
        p[0].IsLock = true;
        await http.PutAsJsonAsync("Product/edit", p[0]);
        // The first edit stored IsLock true, so resending the same product is refused with 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await http.PutAsJsonAsync("Product/edit", p[0])).StatusCode);
        // RemoveLock returns true, after which the same edit succeeds.
        Assert.True(await Get<bool>($"Product/RemoveLock/{p[0].Id}"));
        Assert.Equal(HttpStatusCode.OK, (await http.PutAsJsonAsync("Product/edit", p[0])).StatusCode);
    }

    [Fact]
    public async Task PriceSheetsAreSavedAndFoundAndTheUploadSetsCommissions()
    {
        // Two price types are created. Their order matches the codes 1 and 2 used in the uploaded
        // sheet.
        int[] t = [(await Post<S>("ProductPriceType/insert", new { })).Id, (await Post<S>("ProductPriceType/insert", new { })).Id];
        S[] p = [await Add("apple", "A1"), await Add("pear", "P1")];
        p[0].Prices = [new() { ProductPriceTypeId = t[0], Price = 10 }];
        await Post<S>("ProductPrice/Save", p[0]);
        // SaveList gives both products 5 on the second type. Pear never got a price on the first
        // type, so it reads 0 there.
        p[0].Prices = p[1].Prices = [new() { ProductPriceTypeId = t[1], Price = 5 }];
        await Post<S[]>("ProductPrice/SaveList", p);
        Assert.Equal([0, 5], (await Get<S>("ProductPrice/GetProductByBarCode/P1")).Prices.Select(x => x.Price));
        // A search by barcode with includePrices still shows apple's earlier price of 10 on the
        // first type, so SaveList kept it.
        Assert.Equal(10, (await Get<S[]>("Product/SearchByTerm?term=A1&includePrices=true"))[0].Prices[0].Price);

        // A header; on A1 the mistyped code "x" drops its pair only, and the ninth column (odd count) has
        // no commission; an unknown barcode; an empty one.
        string[][] rows = [["h"], ["A1", "", "1", "5", "x", "7", "2", "9", "3"], ["ZZ", "", "1", "4"], ["", "", "1", "6"]];
        // m is the shared prefix of the OpenXML namespace URIs written into each part.
        var (m, zip) = ("http://schemas.openxmlformats.org/", new MemoryStream());
        // leaveOpen is true so the memory stream stays readable after the archive is disposed,
        // which is when the zip's central directory is written.
        using (var z = new ZipArchive(zip, ZipArchiveMode.Create, true))
            foreach (var (name, xml) in new[] {
                ("workbook.xml", $"<workbook xmlns='{m}spreadsheetml/2006/main' xmlns:r='{m}officeDocument/2006/relationships'><sheets><sheet name='s' sheetId='1' r:id='r'/></sheets></workbook>"),
                ("_rels/workbook.xml.rels", $"<Relationships xmlns='{m}package/2006/relationships'><Relationship Id='r' Target='s.xml'/></Relationships>"),
                ("s.xml", $"<worksheet xmlns='{m}spreadsheetml/2006/main'><sheetData>{string.Concat(rows.Select(r => $"<row>{string.Concat(r.Select(c => $"<c t='str'><v>{c}</v></c>"))}</row>"))}</sheetData></worksheet>") })
                using (var w = new StreamWriter(z.CreateEntry("xl/" + name).Open()))
                    w.Write(xml);
        // The sheet is posted under the form field "f" with the file name "c.xlsx".
        var result = await http.PostAsync("ProductPrice/UploadSellingCommission", new MultipartFormDataContent { { new ByteArrayContent(zip.ToArray()), "f", "c.xlsx" } }).Read<SellingCommissionResultModel>();
        // Only A1 is applied and only ZZ is reported as not applied. The row with an empty barcode
        // appears in neither list.
        Assert.Equal(("A1", "ZZ"), (result.Applied.Single().ProductBarCode, result.NotApplied.Single().ProductBarCode));
        var sheet = (await Post<Page>("ProductPrice/Search", new { Term = "A1" })).List[0].Prices;
        // Apple's prices stay 10 and 5. The commissions become 5 (from the pair with code 1) and 9
        // (from the pair with code 2).
        Assert.Equal([10, 5, 5, 9], sheet.Select(x => x.Price).Concat(sheet.Select(x => x.SellingCommission)));
        // A post with no body is refused with 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await http.PostAsync("ProductPrice/UploadSellingCommission", null)).StatusCode);

        // A name with a folder is saved by its file name, in the uploading client's own folder.
        var (clientId, start) = (web.NewClientId(), DateTime.UtcNow.AddSeconds(-1));
        var upload = await web.Client(clientId, "ProductPrice.UploadSellingCommission").PostAsync("ProductPrice/UploadSellingCommission",
            new MultipartFormDataContent { { new ByteArrayContent(zip.ToArray()), "f", "sheets/c.xlsx" } });
        Assert.Equal(HttpStatusCode.OK, upload.StatusCode);
        // The saved name matches c.*.xlsx, so something is inserted between the base name and the
        // extension.
        Assert.Contains(Directory.GetFiles(Path.Combine("wwwroot", $"{clientId}", "SellingCommission"), "c.*.xlsx"), f => File.GetLastWriteTimeUtc(f) >= start);
    }
}
