/*
 * Gives five RS lookup entities the operations of BaseBusinessService. No interface adds a member,
 * and each class only passes the context and mapper to the base, so all behavior comes from there.
 */
using AutoMapper;
using ClientModel.EldalioSection.RSSegment.RSSettings;
using Model;
using Model.EldalioSection.RSSegment.RSSettings;

namespace ClientService.EldalioSection.RSSegment.RSSettings
{
    public interface IRSMotorTypeService : IBaseBusinessService<RSMotorType, RSMotorTypeViewModel> { }

    public class RSMotorTypeService : BaseBusinessService<RSMotorType, RSMotorTypeViewModel>, IRSMotorTypeService
    {
        public RSMotorTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IRSRemoteTypeService : IBaseBusinessService<RSRemoteType, RSRemoteTypeViewModel> { }

    public class RSRemoteTypeService : BaseBusinessService<RSRemoteType, RSRemoteTypeViewModel>, IRSRemoteTypeService
    {
        public RSRemoteTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    /// <summary>
    /// RSPriceList rows and RS assay items refer to these units by RSUnitId. Their names label both
    /// the price search rows and the RS assay report.
    /// </summary>
    public interface IRSUnitService : IBaseBusinessService<RSUnit, RSUnitViewModel> { }

    public class RSUnitService : BaseBusinessService<RSUnit, RSUnitViewModel>, IRSUnitService
    {
        public RSUnitService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IRSUnitTypeService : IBaseBusinessService<RSUnitType, RSUnitTypeViewModel> { }

    public class RSUnitTypeService : BaseBusinessService<RSUnitType, RSUnitTypeViewModel>, IRSUnitTypeService
    {
        public RSUnitTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IRSUploadTypeService : IBaseBusinessService<RSUploadType, RSUploadTypeViewModel> { }

    public class RSUploadTypeService : BaseBusinessService<RSUploadType, RSUploadTypeViewModel>, IRSUploadTypeService
    {
        public RSUploadTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
