/*
 * Lookup endpoint for heard-about-us options: the constructor stores the injected service in ser,
 * and the inherited getall action returns the full list.
 */
using ClientService.TuningSection;

namespace ClientServer.Controllers.TuningSection
{
    public class HeardAboutUsController : ApiBaseSystemLookupController<Model.TuningSection.HeardAboutUs, ClientModel.TuningSection.HeardAboutUsViewModel, IHeardAboutUsService>
    {
        #region Constructor

        public HeardAboutUsController(IHeardAboutUsService service)
        {
            ser = service;
        }

        #endregion
    }
}
