/*
 * Gives derived controllers a shared set of CRUD endpoints. Each action first passes a permission
 * check through the Authorization attribute. It then forwards the request to the service in ser,
 * together with the inherited ClientId and ClientUserId. A null or false result becomes 400 Bad
 * Request, and anything else becomes 200 OK carrying the result.
 */
using ClientServer.Middlewares;
using ClientService;
using Core.Enum.Table;
using Core.Interface;
using Microsoft.AspNetCore.Mvc;

namespace ClientServer.Controllers
{
    public class ApiBaseBusinessController<T1,T2, T3> : ApiBaseController
        where T1 : class, IUserOperationInterface, IClientInterface
        where T2 : class
        where T3 :  IBaseBusinessService<T1,T2>
    {

        /// <summary>
        /// The base class never assigns this field, so a derived controller must set it before any
        /// action runs; if it stays null, every action throws a NullReferenceException.
        /// </summary>
        public T3 ser;

        [HttpGet]
        [ActionName("getall")]
        [Authorization(PermissionTypeEnum.Read)]
        public virtual async Task<IActionResult> GetAll()
        {
            // The inherited ClientId and ClientUserId are passed on every call, so the service
            // scopes each query to the calling client and user.
            var s = await ser.GetAll(ClientId, ClientUserId);

            if (s is null)
            {
                return BadRequest();
            }
            // An empty collection is not null, so it still returns 200 OK with an empty body
            // rather than Bad Request.
            return Ok(s);
        }
        [HttpGet]
        [ActionName("getbycode")]
        [Route("{code}")]
        [Authorization(PermissionTypeEnum.ReadByCode)]

        public virtual async Task<IActionResult> GetByCode(int code)
        {
            var s = await ser.GetByCode(code, ClientId, ClientUserId);

            if (s is null)
            {
                return BadRequest();
            }
            return Ok(s);
        }

        [HttpGet]
        [ActionName("getbyid")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.ReadById)]

        public virtual async Task<IActionResult> GetById(int id)
        {
            var s = await ser.GetById(id, ClientId, ClientUserId);

            if (s is null)
            {
                return BadRequest();
            }
            return Ok(s);
        }

        [HttpPost]
        [ActionName("insert")]
        [Authorization(PermissionTypeEnum.Create)]

        public virtual async Task<IActionResult> Insert(T2 model)
        {
            // Model binding fills model from the request body, and it reaches the service
            // unchanged; a null reply from the service means the insert was refused.
            var s = await ser.Insert(model, ClientId, ClientUserId);

            if (s is null)
            {
                return BadRequest();
            }
            return Ok(s);
        }

        [HttpPut]
        [ActionName("edit")]
        [Authorization(PermissionTypeEnum.Update)]

        public virtual async Task<IActionResult> Edit(T2 model)
        {
            var s = await ser.Edit(model, ClientId, ClientUserId);

            if (s is null)
            {
                return BadRequest();
            }
            return Ok(s);

        }

        [HttpDelete]
        [ActionName("delete")]
        [Route("{id}")]
        [Authorization(PermissionTypeEnum.Delete)]

        public virtual async Task<IActionResult> Delete(int id)
        {
            var s = await ser.Delete(id, ClientId, ClientUserId);

            // Delete returns a plain boolean rather than an entity, so false maps to 400 and true
            // maps to an empty 200 OK.
            if (!s)
            {
                return BadRequest();
            }
            return Ok();
        }

    }
}
