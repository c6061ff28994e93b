using ClientModel.MovingFurnitureSection;
using ClientServer.Middlewares;
using ClientService;
using ClientService.MovingFurnitureSection;
using Core.Enum.Table;
using Core.Model;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.MovingFurnitureSection;

/// <summary>
/// Only Search and SearchByTerm are added here; all other actions come from the base controller.
/// </summary>
public class MovingFurniturePriceListController : ApiBaseBusinessController<Model.MovingFurnitureSection.MovingFurniturePriceList, MovingFurniturePriceListViewModel, IMovingFurniturePriceListService>
{
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر اپلیکیشن لیست قیمت های اثاثیه خروجی
    /// </summary>
    /// <param name="service">سرویس عملیات مدل اپلیکیشن لیست قیمت های اثاثیه خروجی</param>
    public MovingFurniturePriceListController(IMovingFurniturePriceListService service)
    {
        ser = service;
    }

    #endregion

    #region جستجو

    /// <summary>
    /// جستجوی رکورد مدل اپلیکیشن لیست قیمت های اثاثیه خروجی
    /// </summary>
    /// <param name="model">شناسه های جستجو</param>
    [HttpPost]
    [Authorization(PermissionTypeEnum.Search)]
    public async Task<IActionResult> Search(MovingFurniturePriceListSearchModel model)
    {
        SearchResponseViewModel result = await ser.Search(model, ClientId, ClientUserId);
        return result == null ? BadRequest() : Ok(result);
    }

    /// <summary>
    /// جستجوی مدل اپلیکیشن لیست قیمت های اثاثیه خروجی بر مبنای نام با فیلتر شناسه در قبیل تکمیلی
    /// </summary>
    /// <param name="term">عبارت جستجو</param>
    /// <param name="includeIds">شناسه های لیست شناسه هایی که حتما باید بطور جدا جستجو و به مجموعه نتایج حاصل خواهند بود</param>
    [HttpGet]
    public async Task<IActionResult> SearchByTerm(string term , string includeIds)
    {
        // includeIds is passed on as raw text; its format and splitting are left to the service.
        // Null result becomes 400.
        var result = await ser.SearchByTrem(term, includeIds, ClientId, ClientUserId);
        return result == null ? BadRequest() : Ok(result);
    }

    #endregion
}
