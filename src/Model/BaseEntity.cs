using Core.Interface;

namespace Model
{
    /// <summary>
    /// A record of one client: Code is its running number within that client.
    /// </summary>
    public abstract class BaseEntity : IUserOperationInterface, IClientInterface
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public int ClientId { get; set; }
        public string CreateUserId { get; set; }
        public DateTime CreateDate { get; set; }
        public string ModifyUserId { get; set; }
        public DateTime? ModifyDate { get; set; }
    }

    /// <summary>
    /// A system lookup row, shared by every client and filled by the seed rows of src/Database.
    /// </summary>
    public abstract class BaseLookup
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
