namespace Model.ExpenseSection
{
    public class Expense : BaseEntity { }

    public class ExpenseCategory : BaseEntity
    {
        public string Name { get; set; }
        public int? ParentId { get; set; }
    }
}
