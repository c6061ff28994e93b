/*
 * Returns the townships under a town through one getall action that hands the token's client and
 * user ids to ITownshipService.
 */
using ClientService.TuningSection;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers.TuningSection
{
    public class TownshipController : ApiBaseController
    {
        #region Fields

        private readonly ITownshipService ser;

        #endregion

        #region Constructor

        public TownshipController(ITownshipService service)
        {
            ser = service;
        }

        #endregion

        // GET: api/township/getall/{townId?}
        [HttpGet]
        [ActionName("getall")]
        [Route("{id?}")]
        public virtual async Task<IActionResult> GetAll(int id)
        {
            // For example, GET township/getall/4 lists town 4's townships, and GET township/getall
            // passes 0. The result is returned as 200 without a null check.
            var all = await ser.GetAll(id, ClientId, ClientUserId);
            return Ok(all);
        }

    }
}
