/*
 * Client-scoped product records: categories that can nest through ParentId, products with a
 * barcode and optional category, manufacturers, units, price types and prices.
 */
namespace Model.ProductSection
{
    public class ProductCategory : BaseEntity
    {
        public string Name { get; set; }
        public int? ParentId { get; set; }
    }

    public class Product : BaseEntity
    {
        public string Name { get; set; }
        public string BarCode { get; set; }
        /// <summary>
        /// Nullable, so a product may belong to no category.
        /// </summary>
        public int? ProductCategoryId { get; set; }
        /// <summary>A locked product is not edited until RemoveLock clears this.</summary>
        public bool IsLock { get; set; }
    }

    public class Manufacturer : BaseEntity
    {
        public string Name { get; set; }
    }

    public class Unit : BaseEntity
    {
        public string Name { get; set; }
    }

    public class ProductUnit { }

    public class SV_ProductWithVat { }

    public class ProductPriceType : BaseEntity
    {
        public string Name { get; set; }
    }

    /// <summary>A product's price and selling commission for one price type.</summary>
    public class ProductPrice : BaseEntity
    {
        public int ProductId { get; set; }
        /// <summary>
        /// Ties the price to one ProductPriceType, so a product can carry a different price and
        /// selling commission for each type.
        /// </summary>
        public int ProductPriceTypeId { get; set; }
        public decimal Price { get; set; }
        public decimal SellingCommission { get; set; }
    }
}
