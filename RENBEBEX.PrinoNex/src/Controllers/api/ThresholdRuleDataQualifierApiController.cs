/*
 * Serves one read-only endpoint that lists the unselected data qualifiers for a threshold rule.
 * The rule id from the route goes to the compliance grid manager, and its list is returned as is.
 * Class-level administrator role and feature checks apply.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/rules/{thresholdRuleId:int}/dataqualifiers")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdRuleDataQualifierApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdRuleDataQualifierApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedDataQualifiers(int thresholdRuleId)
        {
            // Only thresholdRuleId is passed on; thresholdId and databaseId in the route prefix
            // are matched but not taken by this action.
            var unSelected = _complianceGridManager.ThresholdRule_ListDataQualifierUnSelected(thresholdRuleId);
            return Ok(unSelected);
        }
    }
}
