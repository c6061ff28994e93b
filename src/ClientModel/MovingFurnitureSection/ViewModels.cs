/*
 * Moving furniture shapes: a record with origin, destination, status, total, priced furniture
 * lines and lists of worker, machine and additional cost ids. The file also has a per-type price
 * record and searches over both kinds of record.
 */
using Core.Model;

namespace ClientModel.MovingFurnitureSection
{
    public class MovingFurnitureViewModel : BaseViewModel
    {
        public int CustomerId { get; set; }
        /// <summary>
        /// DateTime, not DateOnly as in most other sections, so the execute date keeps a time of
        /// day; the search's FromDate and ToDate are DateTime to match.
        /// </summary>
        public DateTime ExecuteDate { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public int MovingFurnitureStatusId { get; set; }
        public string Description { get; set; }
        public decimal Total { get; set; }
        public List<MovingFurnitureItemViewModel> Items { get; set; }
        /// <summary>
        /// These are plain id lists rather than nested models, so the three lists refer to other
        /// records only by Id.
        /// </summary>
        public List<int> WorkerIds { get; set; }
        public List<int> MachineIds { get; set; }
        public List<int> AdditionalCostIds { get; set; }
    }

    public class MovingFurnitureItemViewModel
    {
        public int Id { get; set; }
        public int FurnitureTypeId { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
    }

    public class MovingFurniturePriceListViewModel : BaseViewModel
    {
        public int FurnitureTypeId { get; set; }
        public decimal Price { get; set; }
    }

    public class MovingFurnitureSearchModel : BaseSearchModel
    {
        public int? CustomerId { get; set; }
        public int? MovingFurnitureStatusId { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }

    public class MovingFurniturePriceListSearchModel : BaseSearchModel
    {
        public int? FurnitureTypeId { get; set; }
        public string Term { get; set; }
    }
}
