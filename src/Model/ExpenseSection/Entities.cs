/*
 * A client's expenses, each an amount on a date in one category; categories can nest through a
 * nullable ParentId.
 */
namespace Model.ExpenseSection
{
    public class Expense : BaseEntity
    {
        public int ExpenseCategoryId { get; set; }
        public DateOnly Date { get; set; }
        public decimal Amount { get; set; }
    }

    public class ExpenseCategory : BaseEntity
    {
        public string Name { get; set; }
        public int? ParentId { get; set; }
    }
}
