/*
 * Client records; only the money transaction category has fields, a name and a nullable parent id.
 */
namespace Model.ClientSection
{
    public class Client { }

    public class ClientMoneyTransaction { }

    public class ClientBank { }

    public class ClientMoneyTransactionCategory : BaseEntity
    {
        public string Name { get; set; }
        public int? ParentId { get; set; }
    }
}
