namespace ClientService.SupplierSection.Helper
{
    public interface ISuppliersStatisticsHelper { }

    public class SuppliersStatisticsHelper : ISuppliersStatisticsHelper { }
}
