using AutoMapper;
using ClientModel.ExpenseSection;
using Model;
using Model.ExpenseSection;

namespace ClientService.ExpenseSection
{
    public interface IExpenseService : IBaseBusinessService<Expense, ExpenseViewModel> { }

    public class ExpenseService : BaseBusinessService<Expense, ExpenseViewModel>, IExpenseService
    {
        public ExpenseService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IExpenseCategoryService : IBaseBusinessService<ExpenseCategory, ExpenseCategoryViewModel> { }

    public class ExpenseCategoryService : BaseBusinessService<ExpenseCategory, ExpenseCategoryViewModel>, IExpenseCategoryService
    {
        public ExpenseCategoryService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
