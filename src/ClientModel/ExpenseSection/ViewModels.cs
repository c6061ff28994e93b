/*
 * Expense shapes: an expense dated and tied to one category, categories that nest through a
 * nullable ParentId, and a search by category and date range.
 */
using Core.Model;

namespace ClientModel.ExpenseSection
{
    public class ExpenseViewModel : BaseViewModel
    {
        public int ExpenseCategoryId { get; set; }
        public DateOnly Date { get; set; }
        public decimal Amount { get; set; }
    }

    public class ExpenseCategoryViewModel : BaseViewModel
    {
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a category need not have a parent.
        /// </summary>
        public int? ParentId { get; set; }
    }

    /// <summary>ExpenseCategoryId finds the expenses of that category and of its sub-categories.</summary>
    public class ExpenseSearchModel : BaseSearchModel
    {
        public int? ExpenseCategoryId { get; set; }
        public DateOnly? FromDate { get; set; }
        public DateOnly? ToDate { get; set; }
    }
}
