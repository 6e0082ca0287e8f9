/*
 * Wraps controller results in a ResponseObject envelope under Data. ExecuteFunction returns 401 to
 * unauthenticated callers; otherwise it builds a UserModel from the appId and role claims, awaits
 * the delegate with that user and the appId argument, and returns 200 with the result.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Common.Responses;
using GALREVAN.Identity.Business;

namespace GALREVAN.Framework.Common.Responses
{
    public class ResponseObject<T>
    {
        public T Data { get; set; }
    }
}

namespace GALREVAN.Framework.ApiUtils.Controllers
{
    public abstract class ApiControllerBase(ILogger logger) : ControllerBase
    {
        protected readonly ILogger Logger = logger;

        protected async Task<IActionResult> ExecuteFunction<T>(Func<UserModel, Guid?, Task<T>> function, Guid? appId)
        {
            if (!User.Identity.IsAuthenticated) return Unauthorized();
            var user = new UserModel
            {
                ApplicationId = Guid.Parse(User.FindFirstValue("appId")),
                Rights = User.FindAll(ClaimTypes.Role).Select(c => c.Value).ToList()
            };
            return Ok(new ResponseObject<T> { Data = await function(user, appId) });
        }
    }
}
