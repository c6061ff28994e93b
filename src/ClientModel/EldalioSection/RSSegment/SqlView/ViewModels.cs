namespace ClientModel.EldalioSection.RSSegment.SqlView
{
    public class SV_RSPriceListViewModel { }

    public class SV_RSAssayViewModel { }
}
