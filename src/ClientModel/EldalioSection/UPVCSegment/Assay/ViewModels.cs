/*
 * UPVC assay shapes: an assay tied to a customer and a price list, with optional shipment and
 * additional cost ids, and sized lines that carry image fields. There is also a search model, and
 * a costs model that holds the cost objects from ClientModel.ShipmentSection themselves.
 */
using ClientModel.ShipmentSection;
using Core.Model;

namespace ClientModel.EldalioSection.UPVCSegment.Assay
{
    public class UPVCAssayViewModel : BaseViewModel
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public int UPVCPriceListId { get; set; }
        public int? ShipmentCostId { get; set; }
        public int? AdditionalCostId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<UPVCAssayItemViewModel> Items { get; set; }
    }

    /// <summary>
    /// Unlike the other segments' lines, this class does not implement IAssayLine, though it has
    /// Price and TotalPrice. It also carries its own Id.
    /// </summary>
    public class UPVCAssayItemViewModel
    {
        public int Id { get; set; }
        public int UPVCUnitId { get; set; }
        public int? UPVCUnitTypeId { get; set; }
        public int? UPVCGlassTypeId { get; set; }
        public int? UPVCUnitColorId { get; set; }
        public int? SilkTypeId { get; set; }
        public int? AsbisarTypeId { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
        public string ImageFileName { get; set; }
        public string ImageAzurePath { get; set; }
    }

    public class UPVCAssayItemProductViewModel { }

    /// <summary>
    /// Derives from BaseSearchModel, not AssaySearchModel, and declares the same four filters
    /// itself, so a change to AssaySearchModel does not reach it.
    /// </summary>
    public class UPVCAssaySearchModel : BaseSearchModel
    {
        public int? CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public DateOnly? FromDate { get; set; }
        public DateOnly? ToDate { get; set; }
    }

    /// <summary>The costs of a customer's latest assay.</summary>
    public class UPVCAssayCostsViewModel
    {
        public ShipmentCostViewModel ShipmentCost { get; set; }
        public AdditionalCostViewModel AdditionalCost { get; set; }
    }
}
