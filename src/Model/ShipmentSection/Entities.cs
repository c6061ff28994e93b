/*
 * Named, priced costs; a UPVC assay may name one of each through ShipmentCostId and
 * AdditionalCostId.
 */
namespace Model.ShipmentSection
{
    public class ShipmentCost : BaseEntity
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
    }

    public class AdditionalCost : BaseEntity
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
    }
}
