/*
 * Returns the towns under a state through a single getall action that forwards the token's client
 * and user ids to ITownService.
 */
using ClientService.TuningSection;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.TuningSection
{
    public class TownController : ApiBaseController
    {
        #region Fields

        private readonly ITownService ser;

        #endregion

        #region Constructor

        public TownController(ITownService service)
        {
            ser = service;
        }

        #endregion

        // GET: api/town/getall/{stateId?}
        [HttpGet]
        [ActionName("getall")]
        [Route("{id?}")]
        public virtual async Task<IActionResult> GetAll(int id)
        {
            // When the route omits {id?}, id is 0 and that value reaches the service. The list is
            // returned as 200 whether or not it is null.
            var all = await ser.GetAll(id, ClientId, ClientUserId);
            return Ok(all);
        }

    }
}
