namespace ClientModel.EldalioSection.HandlerSegment.PriceList
{
    public class HandlerPriceListViewModel : BaseViewModel { }

    public class HandlerPriceListItemViewModel { }

    public class HandlerProductPriceListItemViewModel { }
}
