/*
 * Serves one read-only endpoint that returns the selected filter list for a threshold rule. The
 * rule id is taken from the route and passed to the compliance grid manager, and the manager's
 * result is returned as is under the class-level checks.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/rules/{thresholdRuleId:int}/filters")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdRuleFilterApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdRuleFilterApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult Get(int thresholdRuleId)
        {
            // Only the rule id is used here; the threshold id in the prefix plays no part in the
            // lookup.
            var selected = _complianceGridManager.ComplianceGrid_ThresholdRule_ListFilterListSelected(thresholdRuleId);
            return Ok(selected);
        }
    }
}
