/*
 * Gives four Moving Furniture lookups the operations of their base services: three use
 * BaseBusinessService and MovingFurnitureStatus uses BaseSystemLookupService. No interface or
 * class adds a member, and each constructor only passes the context and mapper on.
 */
using AutoMapper;
using ClientModel.MovingFurnitureSection.Lookup;
using Model;
using Model.MovingFurnitureSection.Lookup;

namespace ClientService.MovingFurnitureSection.Lookup
{
    /// <summary>
    /// Price list searches match a term against the names of these furniture types.
    /// </summary>
    public interface IFurnitureTypeService : IBaseBusinessService<FurnitureType, FurnitureTypeViewModel> { }

    public class FurnitureTypeService : BaseBusinessService<FurnitureType, FurnitureTypeViewModel>, IFurnitureTypeService
    {
        public FurnitureTypeService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IMachineService : IBaseBusinessService<Machine, MachineViewModel> { }

    public class MachineService : BaseBusinessService<Machine, MachineViewModel>, IMachineService
    {
        public MachineService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IWorkerService : IBaseBusinessService<Worker, WorkerViewModel> { }

    public class WorkerService : BaseBusinessService<Worker, WorkerViewModel>, IWorkerService
    {
        public WorkerService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    /// <summary>
    /// Its base differs from the other three, so its behavior follows BaseSystemLookupService
    /// rather than BaseBusinessService.
    /// </summary>
    public interface IMovingFurnitureStatusService : IBaseSystemLookupService<MovingFurnitureStatus, MovingFurnitureStatusViewModel> { }

    public class MovingFurnitureStatusService : BaseSystemLookupService<MovingFurnitureStatus, MovingFurnitureStatusViewModel>, IMovingFurnitureStatusService
    {
        public MovingFurnitureStatusService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
