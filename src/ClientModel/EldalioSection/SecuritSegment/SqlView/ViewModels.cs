namespace ClientModel.EldalioSection.SecuritSegment.SqlView
{
    public class SV_SecuritPriceListViewModel { }

    public class SV_SecuritAssayViewModel { }
}
