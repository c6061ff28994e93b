namespace Model.EldalioSection.UPVCSegment.Assay
{
    public class UPVCAssay : BaseEntity { }

    public class UPVCAssayItem { }

    public class UPVCAssayItemProduct { }
}
