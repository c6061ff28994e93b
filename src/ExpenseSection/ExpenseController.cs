/*
 * Serves expenses through the shared business controller and adds a search endpoint that forwards
 * the search model, client id and user id to the expense service.
 */
using ClientModel.ExpenseSection;
using ClientService.ExpenseSection;
using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Model.ExpenseSection;
using ClientServer.Middlewares;

namespace ClientServer.Controllers.ExpenseSection
{
    public class ExpenseController : ApiBaseBusinessController<Expense,ExpenseViewModel,IExpenseService>
    {
        public ExpenseController(IExpenseService service)
        {
            ser = service;
        }



        [HttpPost]
        [Authorization(PermissionTypeEnum.Read)]
        public async Task<IActionResult> Search(ExpenseSearchModel model)
        {
            // A null result from the service gives 400, and any other result is returned with 200.
            var res = await ser.Search(model, ClientId, ClientUserId);
            if (res == null)
            {
                return BadRequest();
            }
            return Ok(res);
        }
    }
}
