/*
 * Gives five UPVC lookups the operations of BaseBusinessService; no interface or class adds a
 * member, and each constructor only passes the context and mapper on. UPVCUnit has its own service
 * because it also records an image; UPVC price list items and assay items refer to it by
 * UPVCUnitId.
 */
using AutoMapper;
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using Model;
using Model.EldalioSection.UPVCSegment.UPVCSettings;

namespace ClientService.EldalioSection.UPVCSegment.UPVCSettings
{
    public interface IUPVCGlassTypeService : IBaseBusinessService<UPVCGlassType, UPVCGlassTypeViewModel> { }

    public class UPVCGlassTypeService : BaseBusinessService<UPVCGlassType, UPVCGlassTypeViewModel>, IUPVCGlassTypeService
    {
        public UPVCGlassTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IAsbisarTypeService : IBaseBusinessService<AsbisarType, AsbisarTypeViewModel> { }

    public class AsbisarTypeService : BaseBusinessService<AsbisarType, AsbisarTypeViewModel>, IAsbisarTypeService
    {
        public AsbisarTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IUPVCUnitColorService : IBaseBusinessService<UPVCUnitColor, UPVCUnitColorViewModel> { }

    public class UPVCUnitColorService : BaseBusinessService<UPVCUnitColor, UPVCUnitColorViewModel>, IUPVCUnitColorService
    {
        public UPVCUnitColorService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IUPVCUnitTypeService : IBaseBusinessService<UPVCUnitType, UPVCUnitTypeViewModel> { }

    public class UPVCUnitTypeService : BaseBusinessService<UPVCUnitType, UPVCUnitTypeViewModel>, IUPVCUnitTypeService
    {
        public UPVCUnitTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface ISilkTypeService : IBaseBusinessService<SilkType, SilkTypeViewModel> { }

    public class SilkTypeService : BaseBusinessService<SilkType, SilkTypeViewModel>, ISilkTypeService
    {
        public SilkTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
