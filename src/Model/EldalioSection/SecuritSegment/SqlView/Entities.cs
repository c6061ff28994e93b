/*
 * Search projections for Securit price lists and assays, the latter with exactly SV_Assay's
 * columns.
 */
namespace Model.EldalioSection.SecuritSegment.SqlView
{
    public class SV_SecuritPriceList
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
    }

    public class SV_SecuritAssay : SV_Assay { }
}
