/*
 * Gives five Securit lookups the operations of BaseBusinessService. No interface or class adds a
 * member, and each constructor only passes the context and mapper on.
 */
using AutoMapper;
using ClientModel.EldalioSection.SecuritSegment.SecuritSettings;
using Model;
using Model.EldalioSection.SecuritSegment.SecuritSettings;

namespace ClientService.EldalioSection.SecuritSegment.SecuritSettings
{
    public interface ISecuritColorService : IBaseBusinessService<SecuritColor, SecuritColorViewModel> { }

    public class SecuritColorService : BaseBusinessService<SecuritColor, SecuritColorViewModel>, ISecuritColorService
    {
        public SecuritColorService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface ISecuritGlassTypeService : IBaseBusinessService<SecuritGlassType, SecuritGlassTypeViewModel> { }

    public class SecuritGlassTypeService : BaseBusinessService<SecuritGlassType, SecuritGlassTypeViewModel>, ISecuritGlassTypeService
    {
        public SecuritGlassTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface ISecuritUnitTypeService : IBaseBusinessService<SecuritUnitType, SecuritUnitTypeViewModel> { }

    public class SecuritUnitTypeService : BaseBusinessService<SecuritUnitType, SecuritUnitTypeViewModel>, ISecuritUnitTypeService
    {
        public SecuritUnitTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    /// <summary>
    /// Securit price list Items and Securit assay items refer to these units by SecuritUnitId, and
    /// the assay report shows their names.
    /// </summary>
    public interface ISecuritUnitService : IBaseBusinessService<SecuritUnit, SecuritUnitViewModel> { }

    public class SecuritUnitService : BaseBusinessService<SecuritUnit, SecuritUnitViewModel>, ISecuritUnitService
    {
        public SecuritUnitService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    /// <summary>
    /// Price list ProductItems and assay product lines refer to these rows by AccessoriesStairsId.
    /// In the assay report, a product line without a ProductId is named after its accessory.
    /// </summary>
    public interface IAccessoriesStairsService : IBaseBusinessService<AccessoriesStairs, AccessoriesStairsViewModel> { }

    public class AccessoriesStairsService : BaseBusinessService<AccessoriesStairs, AccessoriesStairsViewModel>, IAccessoriesStairsService
    {
        public AccessoriesStairsService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
