/*
 * RS assay shapes: unlike the handler assay, the assay names no price list and has a single list
 * of lines. Each line is sized by Width and Height, has a Count, and implements IAssayLine.
 */
namespace ClientModel.EldalioSection.RSSegment.Assay
{
    public class RSAssayViewModel : BaseViewModel
    {
        public DateOnly Date { get; set; }
        public int CustomerId { get; set; }
        public int? AssayStatusId { get; set; }
        public decimal TotalPrice { get; set; }
        public List<RSAssayItemViewModel> Items { get; set; }
    }

    public class RSAssayItemViewModel : IAssayLine
    {
        public int RSUnitId { get; set; }
        /// <summary>
        /// The four option ids are nullable and can stay unset; RSUnitId is not.
        /// </summary>
        public int? RSUnitTypeId { get; set; }
        public int? RSMotorTypeId { get; set; }
        public int? RSRemoteTypeId { get; set; }
        public int? RSUploadTypeId { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public class RSAssaySearchModel : AssaySearchModel { }
}
