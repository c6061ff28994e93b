/*
 * Serves expenses and expense categories through the shared base, and the expense search widens a
 * chosen category to its whole subtree. Search first asks the database function
 * FN_GetExpenseCategoryChild for the child category ids and adds the chosen id itself. It then
 * pages the expenses whose category is in that set and whose Date lies in the range.
 */
using AutoMapper;
using ClientModel.ExpenseSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.ExpenseSection;

namespace ClientService.ExpenseSection
{
    public interface IExpenseService : IBaseBusinessService<Expense, ExpenseViewModel>
    {
        Task<SearchResponseViewModel> Search(ExpenseSearchModel model, int clientId, string clientUserId);
    }

    public class ExpenseService : BaseBusinessService<Expense, ExpenseViewModel>, IExpenseService
    {
        public ExpenseService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>A category finds its own expenses and those of its sub-categories.</summary>
        public async Task<SearchResponseViewModel> Search(ExpenseSearchModel model, int clientId, string clientUserId)
        {
            // The column is aliased Value because EF Core reads a scalar SqlQueryRaw result from a
            // column of that name, and {0} is sent as a parameter. If the function gives 7 and 9
            // for category 3, the set is 7, 9 and 3.
            var categories = model.ExpenseCategoryId is int id
                ? await db.Database.SqlQueryRaw<int>("SELECT \"Id\" AS \"Value\" FROM \"FN_GetExpenseCategoryChild\"({0})", id).ToListAsync()
                : null;
            categories?.Add(model.ExpenseCategoryId.Value);
            // With no category chosen, categories stays null and the category filter is off; Date
            // bounds are inclusive.
            return await Page<ExpenseViewModel>(Query(clientId).Where(x => (categories == null || categories.Contains(x.ExpenseCategoryId))
                && (model.FromDate == null || x.Date >= model.FromDate) && (model.ToDate == null || x.Date <= model.ToDate)), model);
        }
    }

    public interface IExpenseCategoryService : IBaseBusinessService<ExpenseCategory, ExpenseCategoryViewModel> { }

    public class ExpenseCategoryService : BaseBusinessService<ExpenseCategory, ExpenseCategoryViewModel>, IExpenseCategoryService
    {
        public ExpenseCategoryService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
