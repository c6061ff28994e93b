/*
 * Search projections for Handler price lists and assays; the assay one adds nothing to SV_Assay.
 */
namespace Model.EldalioSection.HandlerSegment.SqlView
{
    public class SV_HandlerPriceList
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
    }

    public class SV_HandlerAssay : SV_Assay { }
}
