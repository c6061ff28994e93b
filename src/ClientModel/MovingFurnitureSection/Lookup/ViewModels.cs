/*
 * Moving furniture lookups for furniture type, machine and worker, on BaseViewModel, plus a status
 * model outside it.
 */
namespace ClientModel.MovingFurnitureSection.Lookup
{
    public class FurnitureTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class MachineViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class WorkerViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// Has only Id and Name; without BaseViewModel it carries no Code.
    /// </summary>
    public class MovingFurnitureStatusViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
