/*
 * Declares the plain CRUD services for product categories, manufacturers, units and price types,
 * each as an interface and class pair. Each class only passes the database context and mapper to
 * BaseBusinessService and adds no members, so their queries, inserts and edits behave as the base
 * defines them; the price types stored here are the ones ProductService.WithPrices turns into
 * price rows.
 */
using AutoMapper;
using ClientModel.ProductSection;
using Model;
using Model.ProductSection;

namespace ClientService.ProductSection
{
    public interface IProductCategoryService : IBaseBusinessService<ProductCategory, ProductCategoryViewModel> { }

    public class ProductCategoryService : BaseBusinessService<ProductCategory, ProductCategoryViewModel>, IProductCategoryService
    {
        public ProductCategoryService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IManufacturerService : IBaseBusinessService<Manufacturer, ManufacturerViewModel> { }

    public class ManufacturerService : BaseBusinessService<Manufacturer, ManufacturerViewModel>, IManufacturerService
    {
        public ManufacturerService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IUnitService : IBaseBusinessService<Unit, UnitViewModel> { }

    public class UnitService : BaseBusinessService<Unit, UnitViewModel>, IUnitService
    {
        public UnitService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IProductPriceTypeService : IBaseBusinessService<ProductPriceType, ProductPriceTypeViewModel> { }

    public class ProductPriceTypeService : BaseBusinessService<ProductPriceType, ProductPriceTypeViewModel>, IProductPriceTypeService
    {
        public ProductPriceTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
