namespace ClientModel
{
    /// <summary>
    /// What every record's model carries besides its own fields; the client and user fields stay
    /// on the entity.
    /// </summary>
    public class BaseViewModel
    {
        public int Id { get; set; }
        public int Code { get; set; }
    }
}
