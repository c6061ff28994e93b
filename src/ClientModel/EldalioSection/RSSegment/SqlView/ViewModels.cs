/*
 * RS listing rows: a price list record flattened with RSUnitName beside RSUnitId, and an assay row
 * taken unchanged from SV_AssayViewModel.
 */
namespace ClientModel.EldalioSection.RSSegment.SqlView
{
    public class SV_RSPriceListViewModel
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public int RSUnitId { get; set; }
        public string RSUnitName { get; set; }
        public decimal Price { get; set; }
    }

    public class SV_RSAssayViewModel : SV_AssayViewModel { }
}
