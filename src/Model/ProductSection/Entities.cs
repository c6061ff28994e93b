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

    public class ProductPrice { }
}
