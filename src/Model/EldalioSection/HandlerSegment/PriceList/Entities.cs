namespace Model.EldalioSection.HandlerSegment.PriceList
{
    public class HandlerPriceList : BaseEntity { }

    public class HandlerPriceListItem { }

    public class HandlerProductPriceListItem { }
}
