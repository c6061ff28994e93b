namespace ClientModel.EldalioSection
{
    public class AssayStatusViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }
}
