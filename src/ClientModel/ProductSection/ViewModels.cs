/*
 * Product shapes: nested categories, products with an optional category and a lock flag, a search
 * by term and category, and lookup models. A product sheet extends the product with its price rows
 * and an optional balance.
 */
namespace ClientModel.ProductSection
{
    public class ProductCategoryViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public int? ParentId { get; set; }
    }

    public class ProductViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public string BarCode { get; set; }
        public int? ProductCategoryId { get; set; }
        public bool IsLock { get; set; }
    }

    /// <summary>
    /// BaseSearchModel is written in full because this file has no using for Core.Model.
    /// </summary>
    public class ProductSearchModel : Core.Model.BaseSearchModel
    {
        public string Term { get; set; }
        public int? ProductCategoryId { get; set; }
    }

    /// <summary>
    /// The product with one price row for each of the client's price types; a term lookup adds the
    /// balance in the stock it was asked about.
    /// </summary>
    public class ProductSheetViewModel : ProductViewModel
    {
        public decimal? Balance { get; set; }
        /// <summary>
        /// Initialized to an empty list, so a new sheet has no null Prices.
        /// </summary>
        public List<ProductPriceViewModel> Prices { get; set; } = new();
    }

    public class ManufacturerViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class UnitViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class ProductUnitViewModel { }

    public class ProductSimpleModel { }

    public class ProductPriceTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class ProductPriceViewModel : BaseViewModel
    {
        public int ProductId { get; set; }
        public int ProductPriceTypeId { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// SellingCommission is kept per product and price type, next to that pair's Price.
        /// </summary>
        public decimal SellingCommission { get; set; }
    }
}
