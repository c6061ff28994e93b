namespace ClientModel.SellerSection
{
    public class SellerViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }
}
