namespace ClientModel.SellerSection
{
    /// <summary>One sheet row of the selling-commission upload: a barcode and its price type pairs.</summary>
    public class SellingCommissionExcelModel
    {
        public string ProductBarCode { get; set; }
        public List<ProductPriceTypeWithSellingCommission> List { get; set; } = new();
    }

    public class ProductPriceTypeWithSellingCommission
    {
        public int ProductPriceTypeCode { get; set; }
        public decimal SellingCommission { get; set; }
    }

    /// <summary>What the upload set, and what it could not (unknown barcode or price type code).</summary>
    public class SellingCommissionResultModel
    {
        public List<SellingCommissionExcelModel> Applied { get; set; } = new();
        public List<SellingCommissionExcelModel> NotApplied { get; set; } = new();
    }
}
