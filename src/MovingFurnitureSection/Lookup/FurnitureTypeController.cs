using ClientModel.MovingFurnitureSection.Lookup;
using ClientService.MovingFurnitureSection.Lookup; 

namespace ClientServer.Controllers.MovingFurnitureSection.Lookup;

/// <summary>
/// Lookup for item types; all endpoints are inherited from the base controller, which receives the
/// service here.
/// </summary>
public class FurnitureTypeController : ApiBaseBusinessController<Model.MovingFurnitureSection.Lookup.FurnitureType, FurnitureTypeViewModel, IFurnitureTypeService>
{
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر نـوع قلم اثاثیه در حرکت سبد مشتری
    /// </summary>
    /// <param name="service">سرویس عملیات مدل نـوع قلم اثاثیه در حرکت سبد مشتری</param>
    public FurnitureTypeController(IFurnitureTypeService service)
    {
        // The base controller reads ser, so it must be set in the constructor before any action
        // runs.
        ser = service;
    }

    #endregion
}
