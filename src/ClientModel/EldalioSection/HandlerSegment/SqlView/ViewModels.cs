namespace ClientModel.EldalioSection.HandlerSegment.SqlView
{
    public class SV_HandlerPriceListViewModel { }

    public class SV_HandlerAssayViewModel { }
}
