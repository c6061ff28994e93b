using ClientModel.MovingFurnitureSection.Lookup;
using ClientService.MovingFurnitureSection.Lookup;
using Core.Model;

namespace ClientServer.Controllers.MovingFurnitureSection.Lookup;

/// <summary>
/// Derives from the system lookup base rather than the business base, so its inherited actions come
/// from that class.
/// </summary>
public class MovingFurnitureStatusController : ApiBaseSystemLookupController<Model.MovingFurnitureSection.Lookup.MovingFurnitureStatus, MovingFurnitureStatusViewModel, IMovingFurnitureStatusService>
{
    
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر گام های حرکت اثاثیه
    /// </summary>
    /// <param name="service">سرویس عملیات مدل گام های حرکت اثاثیه</param>
    public MovingFurnitureStatusController(IMovingFurnitureStatusService service)
    {
        // The base controller reads ser, so it must be set before any action runs.
        ser = service;
    }

    #endregion
}
