/*
 * Serves a versioned GET endpoint that returns the navigation entries for the calling user. The
 * action hands a lambda and the optional parentAppId to the base class's ExecuteFunction, and the
 * lambda picks an application id before querying the navigation service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using GALREVAN.Framework.ApiUtils.Controllers;
using GALREVAN.Framework.Common.Responses;
using GALREVAN.Identity.Business;

namespace GALREVAN.Authentication.Apis.Controllers
{
    /// <summary>
    /// Handles requests related to navigation.
    /// </summary>
    [ApiVersion("1.0")]
    [ApiController]
    [Route("v{api-version:apiVersion}/navigations")]
    public class NavigationController : ApiControllerBase
    {
        /// <summary>
        /// Used only by GetByUserAsync to load the navigation list for a user and application.
        /// </summary>
        private readonly INavigationService _navigationService;
        private readonly IRightService _rightService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="navigationService"></param>
        /// <param name="rightService"></param>
        /// <param name="logger"></param>
        public NavigationController(INavigationService navigationService,
            IRightService rightService, ILogger<NavigationController> logger) : base(logger)
        {
            _navigationService = navigationService;
            _rightService = rightService;
        }

        /// <summary>
        /// Gets all navigations of the user for precised client app
        /// </summary>
        /// <param name="parentAppId"></param>
        /// <returns></returns>
        [HttpGet]
        [ProducesResponseType(typeof(ResponseObject<List<NavigationModel>>), 200)]
        public async Task<IActionResult> GetByUserAsync(Guid? parentAppId = default)
        {
            // parentAppId is passed after the lambda, and the lambda receives it as appId together
            // with a user object.
            return await ExecuteFunction(async (user, appId) =>
            {
                // With no parentAppId (null), the user's own ApplicationId is used; a supplied id
                // such as a parent app's Guid takes precedence.
                Guid appIdToUse = appId ?? user.ApplicationId;
                return await _navigationService.GetNavigationOfAnUserAsync(appIdToUse, user);
            }, parentAppId);
        }
    }
}
