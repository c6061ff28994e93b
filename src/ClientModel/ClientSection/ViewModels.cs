/*
 * Client section models; only the money-transaction category has members, a Name and a nullable
 * ParentId.
 */
namespace ClientModel.ClientSection
{
    public class ClientViewModel { }

    public class ClientMoneyTransactionViewModel { }

    public class ClientMoneyTransactionCategoryViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public int? ParentId { get; set; }
    }
}
