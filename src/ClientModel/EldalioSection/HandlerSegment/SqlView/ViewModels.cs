/*
 * Listing rows: a price list's Id, Code and Name, and an assay row taken unchanged from
 * SV_AssayViewModel.
 */
namespace ClientModel.EldalioSection.HandlerSegment.SqlView
{
    public class SV_HandlerPriceListViewModel
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
    }

    public class SV_HandlerAssayViewModel : SV_AssayViewModel { }
}
