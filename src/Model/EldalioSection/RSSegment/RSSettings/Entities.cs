/*
 * Five client-scoped named lookups that RS assay items refer to by id: the unit is required on
 * each item and also priced by RSPriceList, while the other four are optional.
 */
namespace Model.EldalioSection.RSSegment.RSSettings
{
    public class RSMotorType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class RSRemoteType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class RSUnitType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class RSUnit : BaseEntity
    {
        public string Name { get; set; }
    }

    public class RSUploadType : BaseEntity
    {
        public string Name { get; set; }
    }
}
