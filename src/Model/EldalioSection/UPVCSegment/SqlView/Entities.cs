namespace Model.EldalioSection.UPVCSegment.SqlView
{
    public class SV_UPVCPriceList { }
}
