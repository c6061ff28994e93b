namespace Model.EldalioSection
{
    public class AssayStatus : BaseEntity
    {
        public string Name { get; set; }
    }
}
