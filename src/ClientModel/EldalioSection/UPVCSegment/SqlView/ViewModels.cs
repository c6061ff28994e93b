namespace ClientModel.EldalioSection.UPVCSegment.SqlView
{
    public class SV_UPVCPriceListViewModel { }
}
