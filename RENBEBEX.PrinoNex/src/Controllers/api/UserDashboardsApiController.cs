using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// This api is used to retreieve the dashboards for a user and is designed to be used with the dashboards
    /// popover when users need to select a dashboard that they would like to switch to
    /// </summary>
    [Route("api/User/{userId}/Dashboards")]
    [FeatureAuthorize(FeatureCode.Selections)]
    [ApiController]
    [UnchangedCase]
    [IgnoreDatabaseValidation]
    public class UserDashboardsApiController : ControllerBase
    {
        private readonly IDashboardRepository _dashboardRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dashboardRepository"></param>
        /// <param name="userPrincipalityFactory"></param>
        public UserDashboardsApiController(IDashboardRepository dashboardRepository, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _dashboardRepository = dashboardRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
        }
        
        /// <summary>
        /// gets a list of dashboards associated with a user, 
        /// the returned data is a list of key value pairs where the key is the dashboard id and the name is the dashboard name
        /// </summary>
        /// <param name="userId"></param>
        [AcceptVerbs("GET")]
        [Route("")]
        public async Task<IActionResult> GetUsersDashboards(Guid userId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var dashboards = await _dashboardRepository.GetForUserAsync(principalities).ConfigureAwait(false);
            return Ok(dashboards.Select(x => new KeyValuePair<int, string>(x.Id, x.Name)));
        }
    }
}
