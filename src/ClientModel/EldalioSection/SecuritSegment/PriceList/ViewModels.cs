namespace ClientModel.EldalioSection.SecuritSegment.PriceList
{
    public class SecuritPriceListViewModel : BaseViewModel { }

    public class SecuritPriceListItemViewModel { }

    public class SecuritProductPriceListItemViewModel { }
}
