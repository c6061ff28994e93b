namespace ClientModel.SellerSection
{
    public class SellerViewModel : BaseViewModel { }
}
