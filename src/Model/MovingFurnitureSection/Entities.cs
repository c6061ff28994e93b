namespace Model.MovingFurnitureSection
{
    /// <summary>A moving job for a customer; Total is its items priced from the price list plus its additional costs.</summary>
    public class MovingFurniture : BaseEntity
    {
        public int CustomerId { get; set; }
        public DateTime ExecuteDate { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public int MovingFurnitureStatusId { get; set; }
        public string Description { get; set; }
        public decimal Total { get; set; }
        public List<MovingFurnitureItem> Items { get; set; }
        public List<int> WorkerIds { get; set; }
        public List<int> MachineIds { get; set; }
        public List<int> AdditionalCostIds { get; set; }
    }

    public class MovingFurnitureItem
    {
        public int Id { get; set; }
        public int MovingFurnitureId { get; set; }
        public int FurnitureTypeId { get; set; }
        public int Count { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>The price of moving one piece of a furniture type.</summary>
    public class MovingFurniturePriceList : BaseEntity
    {
        public int FurnitureTypeId { get; set; }
        public decimal Price { get; set; }
    }
}
