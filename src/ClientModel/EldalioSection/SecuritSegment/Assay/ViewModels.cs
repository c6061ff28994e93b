/*
 * Securit assay shapes: an assay tied to a customer and a Securit price list, with sized unit
 * lines and quantity-based product lines in two lists. Both line types implement IAssayLine, and
 * the search model inherits AssaySearchModel unchanged.
 */
namespace ClientModel.EldalioSection.SecuritSegment.Assay
{
    public class SecuritAssayViewModel : BaseViewModel
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public int SecuritPriceListId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<SecuritAssayItemViewModel> Items { get; set; }
        public List<SecuritProductAssayViewModel> Products { get; set; }
    }

    public class SecuritAssayItemViewModel : IAssayLine
    {
        public int SecuritUnitId { get; set; }
        /// <summary>
        /// Unit type, color and glass type are optional; only SecuritUnitId is required by type.
        /// </summary>
        public int? SecuritUnitTypeId { get; set; }
        public int? SecuritColorId { get; set; }
        public int? SecuritGlassTypeId { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public class SecuritProductAssayViewModel : IAssayLine
    {
        /// <summary>
        /// Both ids are nullable, so the type itself lets a line name an accessory, a product, both
        /// or neither.
        /// </summary>
        public int? AccessoriesStairsId { get; set; }
        public int? ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public class SecuritAssaySearchModel : AssaySearchModel { }
}
