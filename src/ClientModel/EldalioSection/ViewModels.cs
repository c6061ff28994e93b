/*
 * Shared pieces of the assay segments: a status lookup, the listing row that the SV assay rows
 * inherit, the search model most segments' assay searches inherit, and the line interface.
 */
using Core.Model;

namespace ClientModel.EldalioSection
{
    public class AssayStatusViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Carries CustomerName beside CustomerId, which the assay models themselves do not have.
    /// </summary>
    public class SV_AssayViewModel
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int? AssayStatusId { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public class AssaySearchModel : BaseSearchModel
    {
        public int? CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public DateOnly? FromDate { get; set; }
        public DateOnly? ToDate { get; set; }
    }

    /// <summary>An assay's item or product line, priced from the price list at each save.</summary>
    public interface IAssayLine
    {
        decimal Price { get; set; }
        decimal TotalPrice { get; set; }
    }
}
