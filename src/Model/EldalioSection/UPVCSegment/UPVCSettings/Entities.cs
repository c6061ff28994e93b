/*
 * Client-scoped named lookups for UPVC assay items; the unit alone also carries an image, as a
 * file name and a storage path, and UPVCAssayItem has fields of the same names.
 */
namespace Model.EldalioSection.UPVCSegment.UPVCSettings
{
    public class UPVCUnit : BaseEntity
    {
        public string Name { get; set; }
        public string ImageFileName { get; set; }
        public string ImageAzurePath { get; set; }
    }

    public class UPVCGlassType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class UPVCUnitColor : BaseEntity
    {
        public string Name { get; set; }
    }

    public class UPVCUnitType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class SilkType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class AsbisarType : BaseEntity
    {
        public string Name { get; set; }
    }
}
