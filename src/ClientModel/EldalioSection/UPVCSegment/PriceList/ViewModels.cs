namespace ClientModel.EldalioSection.UPVCSegment.PriceList
{
    public class UPVCPriceListViewModel : BaseViewModel { }

    public class UPVCPriceListItemViewModel { }
}
