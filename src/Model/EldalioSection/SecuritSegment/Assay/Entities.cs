namespace Model.EldalioSection.SecuritSegment.Assay
{
    public class SecuritAssay : BaseEntity { }

    public class SecuritAssayItem { }

    public class SecuritProductAssay { }
}
