using ClientModel.ShipmentSection;
using ClientService.AdditionalCostSection;

namespace ClientServer.Controllers.MovingFurnitureSection.Lookup;

/// <summary>
/// The entity comes from the ShipmentSection model namespace even though this controller sits in
/// the moving lookups.
/// </summary>
public class AdditionalCostController : ApiBaseBusinessController<Model.ShipmentSection.AdditionalCost, AdditionalCostViewModel, IAdditionalCostService>
{
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر هزینه خروجی اثاثیه
    /// </summary>
    /// <param name="service">سرویس عملیات مدل هزینه خروجی اثاثیه</param>
    public AdditionalCostController(IAdditionalCostService service)
    {
        // Adds no actions; every endpoint for this lookup is inherited from the base controller.
        ser = service;
    }

    #endregion
    
}
