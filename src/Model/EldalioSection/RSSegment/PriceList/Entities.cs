namespace Model.EldalioSection.RSSegment.PriceList
{
    public class RSPriceList : BaseEntity { }
}
