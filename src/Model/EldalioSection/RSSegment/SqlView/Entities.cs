namespace Model.EldalioSection.RSSegment.SqlView
{
    public class SV_RSPriceList { }

    public class SV_RSAssay { }
}
