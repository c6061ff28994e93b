/*
 * Client-scoped named lookups for Securit: glass type, unit type, colour and unit are referenced
 * from assay items, and AccessoriesStairs from product lines and product price rows.
 */
namespace Model.EldalioSection.SecuritSegment.SecuritSettings
{
    public class SecuritGlassType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class SecuritUnitType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class SecuritColor : BaseEntity
    {
        public string Name { get; set; }
    }

    public class SecuritUnit : BaseEntity
    {
        public string Name { get; set; }
    }

    public class AccessoriesStairs : BaseEntity
    {
        public string Name { get; set; }
    }
}
