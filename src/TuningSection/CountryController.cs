/*
 * Country lookup endpoint: the inherited getall action returns every country from the injected
 * service, which the constructor stores in ser.
 */
using ClientService.TuningSection;

namespace ClientServer.Controllers.TuningSection
{
    public class CountryController : ApiBaseSystemLookupController<Model.TuningSection.Country, ClientModel.TuningSection.CountryViewModel, ICountryService>
    {
        #region Constructor

        public CountryController(ICountryService service)
        {
            ser = service;
        }

        #endregion
    }
}
