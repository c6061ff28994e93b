namespace Model.EldalioSection.HandlerSegment.SqlView
{
    public class SV_HandlerPriceList { }

    public class SV_HandlerAssay { }
}
