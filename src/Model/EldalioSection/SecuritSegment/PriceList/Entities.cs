namespace Model.EldalioSection.SecuritSegment.PriceList
{
    public class SecuritPriceList : BaseEntity { }

    public class SecuritPriceListItem { }

    public class SecuritProductPriceListItem { }
}
