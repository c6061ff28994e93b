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

    /// <summary>No Id: a save replaces the items; Price and TotalPrice come from the price rows.</summary>
    public class RSAssayItemViewModel
    {
        public int RSUnitId { get; set; }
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
}
