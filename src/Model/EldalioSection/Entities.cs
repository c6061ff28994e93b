namespace Model.EldalioSection
{
    public class AssayStatus : BaseEntity
    {
        public string Name { get; set; }
    }

    /// <summary>What the assays of every product line share for their reports and e-mails.</summary>
    public interface IAlometalAssay
    {
        int Id { get; }
        int Code { get; }
        int ClientId { get; }
        DateOnly Date { get; }
        int CustomerId { get; }
        int? AssayStatusId { get; }
        // Securit, RS and Handler assays take neither cost.
        int? ShipmentCostId => null;
        int? AdditionalCostId => null;
        decimal TotalPrice { get; }
    }
}
