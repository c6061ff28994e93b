/*
 * Returns the states under a country through a single getall action that passes the token's client
 * and user ids to IStateService.
 */
using ClientService.TuningSection;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.TuningSection
{
    public class StateController : ApiBaseController
    {
        #region Fields

        private readonly IStateService ser;

        #endregion

        #region Constructor

        public StateController(IStateService service)
        {
            ser = service;
        }

        #endregion

        // GET: api/state/getall/{countryId?}
        [HttpGet]
        [ActionName("getall")]
        [Route("{id?}")]
        public virtual async Task<IActionResult> GetAll(int id)
        {
            // The {id?} segment is optional; when absent, id binds as 0 and 0 is passed to the
            // service. The result goes out as 200 without a null check.
            var all = await ser.GetAll(id, ClientId, ClientUserId);
            return Ok(all);
        }

    }
}
