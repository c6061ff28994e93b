/*
 * Lookups for moving jobs: client-scoped furniture types, machines and workers, and statuses,
 * which are shared system lookups instead of client records.
 */
namespace Model.MovingFurnitureSection.Lookup
{
    public class FurnitureType : BaseEntity
    {
        public string Name { get; set; }
    }

    public class Machine : BaseEntity
    {
        public string Name { get; set; }
    }

    public class Worker : BaseEntity
    {
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
    }

    public class MovingFurnitureStatus : BaseLookup { }
}
