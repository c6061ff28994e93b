using ClientModel.MovingFurnitureSection;
using ClientServer.Middlewares;
using ClientService;
using ClientService.MovingFurnitureSection;
using Core.Enum.Table;
using Core.Model;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.MovingFurnitureSection;

/// <summary>
/// Type parameters are the entity, its view model and its service; the base class supplies the
/// shared actions, ser, ClientId and ClientUserId.
/// </summary>
public class MovingFurnitureController : ApiBaseBusinessController<Model.MovingFurnitureSection.MovingFurniture, MovingFurnitureViewModel, IMovingFurnitureService>
{
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر اپلیکیشن حرکت اثاثیه
    /// </summary>
    /// <param name="service">سرویس عملیات مدل اپلیکیشن حرکت اثاثیه</param>
    public MovingFurnitureController(IMovingFurnitureService service)
    {
        ser = service;
    }

    #endregion

    #region ویرایش سریع

    /// <summary>
    /// ویرایش سریع اطلاعات مدل اپلیکیشن حرکت اثاثیه
    /// </summary>
    /// <param name="model">مدل اپلیکیشن حرکت اثاثیه</param>
    [HttpPut]
    [Authorization(PermissionTypeEnum.LightEdit)]
    public virtual async Task<IActionResult> LightEdit(MovingFurnitureViewModel model)
    {
        // Every service call carries ClientId and ClientUserId so the service acts within the
        // caller's client and user.
        var result = await ser.LightEdit(model, ClientId, ClientUserId);
        // A null result from the service is the only failure signal and always becomes 400, with
        // no reason in the body.
        return result == null ? BadRequest() : Ok(result);
    }

    #endregion

    #region جستجو

    /// <summary>
    /// جستجوی رکورد مدل اپلیکیشن حرکت اثاثیه
    /// </summary>
    /// <param name="model">شناسه های جستجو</param>
    [HttpPost]
    [Authorization(PermissionTypeEnum.Search)]
    public async Task<IActionResult> Search(MovingFurnitureSearchModel model)
    {
        SearchResponseViewModel result = await ser.Search(model, ClientId, ClientUserId);
        return result == null ? BadRequest() : Ok(result);
    }

    #endregion

    #region گزارش خروجی 

    /// <summary>
    /// گزارش خروجی  مدل اپلیکیشن حرکت اثاثیه
    /// </summary>
    /// <param name="id">شناسه مشتری</param>
    [HttpGet("{id}")]
    [Authorization(PermissionTypeEnum.Report)]
    public async Task<IActionResult> Report(int id)
    {
        // The service builds the report and returns a file location; null means nothing could be
        // produced.
        var url = await ser.ExportReport(id, ClientId, ClientUserId);
        if (url == null)
            return BadRequest();
        // The file is fetched from that location and streamed back instead of returning the
        // location itself.
        return await DownloadFileURL(url);
    }

    /// <summary>
    /// ارسال پدف خروجی  مدل اپلیکیشن حرکت اثاثیه به مشتری
    /// </summary>
    /// <param name="id">شناسه مشتری</param>
    [HttpGet("{id}")]
    [Authorization(PermissionTypeEnum.SendFileToClient)]
    public async Task<IActionResult> SendPDFClient(int id)
    {
        // Scheme and host of the current request are passed so the service can build absolute
        // addresses for what it sends.
        bool result = await ser.SendPDFClient(id, Request.Scheme, Request.Host.ToString(), ClientId, ClientUserId);
        return result ? Ok() : BadRequest();
    }

    /// <summary>
    /// ارسال پدف خروجی  مدل اپلیکیشن حرکت اثاثیه به عوامل حرکت اثاثیه
    /// </summary>
    /// <param name="id">شناسه مشتری</param>
    [HttpGet("{id}")]
    [Authorization(PermissionTypeEnum.SendFileToParamedical)]
    public async Task<IActionResult> SendPDFWorker(int id)
    {
        bool result = await ser.SendPDFWorker(id, Request.Scheme, Request.Host.ToString(), ClientId, ClientUserId);
        return result ? Ok() : BadRequest();
    }
    
    
    /// <summary>
    /// اطلاع رسانی عوامل درگیر مشتری در تاریخ حرکت اثاثیه با پیامک
    /// </summary>
    /// <param name="executeDate">تاریخ انجام عملیات مورد نظر مدل اپلیکیشن حرکت اثاثیه</param>
    [HttpGet("{executeDate}")]
    [Authorization(PermissionTypeEnum.FeedbackMessage)]
    public async Task<IActionResult> FeedBackMessage(DateTime executeDate)
    {
        // The date comes from the route, so it must parse as a DateTime there; a false result maps
        // to 400.
        bool result = await ser.FeedbackMessage(executeDate, ClientId, ClientUserId);
        return result ? Ok(result) : BadRequest();
    }

    #endregion
}
