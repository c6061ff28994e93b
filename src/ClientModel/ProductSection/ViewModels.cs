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

    public class ProductPriceViewModel { }
}
