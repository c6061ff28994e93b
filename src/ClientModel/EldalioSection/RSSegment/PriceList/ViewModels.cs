namespace ClientModel.EldalioSection.RSSegment.PriceList
{
    public class RSPriceListViewModel : BaseViewModel { }
}
