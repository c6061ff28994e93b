/*
 * Exposes supplier companies with only the actions inherited from the business controller; the
 * constructor hands the injected service to the inherited ser.
 */
using ClientService.SupplierSection;

namespace ClientServer.Controllers.SupplierSection
{
    public class SupplierCompanyController : ApiBaseBusinessController<Model.SupplierSection.SupplierCompany, ClientModel.SupplierSection.SupplierCompanyViewModel, ISupplierCompanyService>
    {
        #region Constructor

        public SupplierCompanyController(ISupplierCompanyService service)
        {
            ser = service;
        }

        #endregion
    }
}
