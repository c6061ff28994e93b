/*
 * Listing rows: a price list's Id, Code and Name, and an assay row taken unchanged from
 * SV_AssayViewModel.
 */
namespace ClientModel.EldalioSection.SecuritSegment.SqlView
{
    public class SV_SecuritPriceListViewModel
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
    }

    public class SV_SecuritAssayViewModel : SV_AssayViewModel { }
}
