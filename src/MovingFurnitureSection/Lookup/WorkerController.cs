using ClientModel.MovingFurnitureSection.Lookup;
using ClientService.MovingFurnitureSection.Lookup; 

namespace ClientServer.Controllers.MovingFurnitureSection.Lookup;

/// <summary>
/// Lookup for workers; no actions are added, so every endpoint is inherited from the base
/// controller.
/// </summary>
public class WorkerController : ApiBaseBusinessController<Model.MovingFurnitureSection.Lookup.Worker, WorkerViewModel, IWorkerService>
{
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر عوامل حرکت اثاثیه
    /// </summary>
    /// <param name="service">سرویس عملیات مدل عوامل حرکت اثاثیه</param>
    public WorkerController(IWorkerService service)
    {
        // The base controller reads ser, so it must be set before any action runs.
        ser = service;
    }

    #endregion
}
