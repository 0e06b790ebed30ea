/*
 * Serves one read-only endpoint that lists the unselected data sources for a threshold rule. The
 * rule id from the route is passed to the compliance grid manager, and its list is returned in a
 * 200 response under the class-level role and feature checks.
 */
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.BOL.Domain.Enums.Security;
using System.Web.Http;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/rules/{thresholdRuleId:int}/datasources")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdRuleDataSourceApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdRuleDataSourceApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult GetUnselectedDataSources(int thresholdRuleId)
        {
            // The lookup is keyed by thresholdRuleId alone, even though the route also nests the
            // rule under a threshold id.
            var unSelected = _complianceGridManager.ThresholdRuleListDataSourceUnSelected(thresholdRuleId);
            return Ok(unSelected);
        }
    }
}
