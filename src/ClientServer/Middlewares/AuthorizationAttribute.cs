using Core.Enum.Table;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace ClientServer.Middlewares
{
    /// <summary>
    /// Answers 403 unless the signed-in user holds the "Permission" claim
    /// "{Controller}.{PermissionType}"; an override's own attribute replaces its base action's.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false)]
    public class AuthorizationAttribute : Attribute, IAuthorizationFilter
    {
        private readonly PermissionTypeEnum permission;

        public AuthorizationAttribute(PermissionTypeEnum permission)
        {
            this.permission = permission;
        }

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            var user = context.HttpContext.User;
            // Without a signed-in user [Authorize] answers 401 instead.
            if (user.Identity?.IsAuthenticated != true)
                return;
            var name = $"{context.RouteData.Values["controller"]}.{permission}";
            if (!user.HasClaim(c => c.Type == "Permission" && string.Equals(c.Value, name, StringComparison.OrdinalIgnoreCase)))
                context.Result = new ForbidResult();
        }
    }
}
