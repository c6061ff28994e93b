namespace ClientModel.ExpenseSection
{
    public class ExpenseViewModel : BaseViewModel { }

    public class ExpenseCategoryViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public int? ParentId { get; set; }
    }
}
