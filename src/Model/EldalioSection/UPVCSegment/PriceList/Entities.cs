namespace Model.EldalioSection.UPVCSegment.PriceList
{
    public class UPVCPriceList : BaseEntity { }

    public class UPVCPriceListItem { }
}
