/*
 * Serves expense categories through the shared business controller, changing only how an edit is
 * passed to the service.
 */
using ClientModel.ExpenseSection;
using ClientServer.Middlewares;
using ClientService.ExpenseSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Model.ExpenseSection;

namespace ClientServer.Controllers.ExpenseSection
{
    public class ExpenseCategoryController : ApiBaseBusinessController<ExpenseCategory, ExpenseCategoryViewModel, IExpenseCategoryService>
    {
        public ExpenseCategoryController(IExpenseCategoryService service)
        {
            ser = service;
        }


        [HttpPut]
        [Authorization(PermissionTypeEnum.Edit)]
        public override async Task<IActionResult> Edit(ExpenseCategoryViewModel model)
        {
            var res = await ser.Edit(model, ClientId, ClientUserId,fnChilds: "FN_GetExpenseCategoryChild");
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }

    }
}
