/*
 * Shipment and additional cost models, each a named Price on BaseViewModel; the UPVC assay refers
 * to them.
 */
namespace ClientModel.ShipmentSection
{
    public class ShipmentCostViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
    }

    public class AdditionalCostViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
    }
}
