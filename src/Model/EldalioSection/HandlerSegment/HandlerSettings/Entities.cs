/*
 * A client-scoped named unit, referenced by HandlerUnitId in assay and price list items.
 */
namespace Model.EldalioSection.HandlerSegment.HandlerSettings
{
    public class HandlerUnit : BaseEntity
    {
        public string Name { get; set; }
    }
}
