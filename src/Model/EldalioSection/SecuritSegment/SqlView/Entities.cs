namespace Model.EldalioSection.SecuritSegment.SqlView
{
    public class SV_SecuritPriceList { }

    public class SV_SecuritAssay { }
}
