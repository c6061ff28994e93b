/*
 * Handler assay shapes: an assay tied to a customer and a handler price list, holding unit lines
 * and product lines in two separate lists. Both line types implement IAssayLine, so either can be
 * handled through that interface's Price and TotalPrice.
 */
namespace ClientModel.EldalioSection.HandlerSegment.Assay
{
    public class HandlerAssayViewModel : BaseViewModel
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public int HandlerPriceListId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<HandlerAssayItemViewModel> Items { get; set; }
        public List<HandlerProductAssayViewModel> Products { get; set; }
    }

    public class HandlerAssayItemViewModel : IAssayLine
    {
        public int HandlerUnitId { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public class HandlerProductAssayViewModel : IAssayLine
    {
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }

    /// <summary>
    /// Adds nothing; it takes all its filters from AssaySearchModel.
    /// </summary>
    public class HandlerAssaySearchModel : AssaySearchModel { }
}
