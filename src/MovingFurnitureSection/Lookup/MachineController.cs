using ClientModel.MovingFurnitureSection.Lookup;
using ClientService.MovingFurnitureSection.Lookup; 

namespace ClientServer.Controllers.MovingFurnitureSection.Lookup;

/// <summary>
/// Lookup for machines; no actions are added, so its behaviour is entirely that of the base
/// controller.
/// </summary>
public class MachineController : ApiBaseBusinessController<Model.MovingFurnitureSection.Lookup.Machine, MachineViewModel, IMachineService>
{
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر ماشین آلات در حرکت سبد مشتری
    /// </summary>
    /// <param name="service">سرویس عملیات مدل ماشین آلات در حرکت سبد مشتری</param>
    public MachineController(IMachineService service)
    {
        // The base controller reads ser, so it must be set before any action runs.
        ser = service;
    }

    #endregion
}
