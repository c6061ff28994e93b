namespace Model.EldalioSection.RSSegment.Assay
{
    public class RSAssay : BaseEntity { }

    public class RSAssayItem { }
}
