using ClientModel.ClientSection;
using ClientServer.Middlewares;
using ClientService.ClientSection;
using Core.Enum.Table; 
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers.ClientSection;

/// <summary>
/// Overrides only Edit; every other action stays as in the base controller.
/// </summary>
public class ClientMoneyTransactionCategoryController : ApiBaseBusinessController<Model.ClientSection.ClientMoneyTransactionCategory, ClientMoneyTransactionCategoryViewModel, IClientMoneyTransactionCategoryService>
{
    #region خلاصه عملکرد کنترلر

    /// <summary>
    /// کنترلر اپلیکیشن دسته بندی گون های تراکنش های مالی مشتری
    /// </summary>
    /// <param name="service">سرویس عملیات مدل اپلیکیشن دسته بندی گون های تراکنش های مالی مشتری</param>
    public ClientMoneyTransactionCategoryController(IClientMoneyTransactionCategoryService service)
    {
        ser = service;
    }

    #endregion

    #region ویرایش

    /// <summary>
    /// ویرایش اطلاعات مدل اپلیکیشن  دسته بندی گون های تراکنش های مالی مشتری
    /// </summary>
    /// <param name="model">مدل اپلیکیشن دسته بندی گون های تراکنش های مالی مشتری</param>
    [HttpPut]
    [Authorization(PermissionTypeEnum.Edit)]
    public override async Task<IActionResult> Edit(ClientMoneyTransactionCategoryViewModel model)
    {
        // The extra argument names a database function, passed so the service can also work on the
        // child categories of the edited one; renaming that function breaks this call.
        ClientMoneyTransactionCategoryViewModel result = await ser.Edit(model, ClientId, ClientUserId, "FN_GetClientMoneyTransactionCategoryChild");
        // Null from the service becomes 400, matching the other actions.
        return result == null ? BadRequest() : Ok(result);
    }

    #endregion
}
