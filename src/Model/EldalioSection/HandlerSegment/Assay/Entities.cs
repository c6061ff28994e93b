namespace Model.EldalioSection.HandlerSegment.Assay
{
    public class HandlerAssay : BaseEntity { }

    public class HandlerAssayItem { }

    public class HandlerProductAssay { }
}
