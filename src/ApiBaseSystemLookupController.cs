/*
 * Generic base for lookup controllers. A derived constructor stores its service in ser, and the
 * inherited getall action returns that service's full list as 200, passing no client or user id
 * and making no null check.
 */
using ClientService;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace ClientServer.Controllers
{
    public class ApiBaseSystemLookupController<T1, T2, T3> : ApiBaseController
            where T1 : class
            where T2 : class
            where T3 : IBaseSystemLookupService<T1, T2>
    {
        #region Fields

        public T3 ser;

        #endregion

        #region Constructor

        public ApiBaseSystemLookupController()
        {
        }

        #endregion

        [HttpGet]
        [ActionName("getall")]
        public virtual async Task<IActionResult> GetAll()
        {
            var allObject = await ser.GetAll();
            return Ok(allObject);
        }
    }
}
