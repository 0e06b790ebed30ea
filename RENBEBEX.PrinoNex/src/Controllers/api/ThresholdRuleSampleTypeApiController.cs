/*
 * Serves one read-only endpoint that lists the unselected sample types for a threshold rule. The
 * rule id is taken from the route and passed to the compliance grid manager, and the list it
 * returns comes back under the class-level role and feature checks.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/rules/{thresholdRuleId:int}/sampletypes")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdRuleSampleTypeApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdRuleSampleTypeApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedSampleTypes(int thresholdRuleId)
        {
            // thresholdRuleId is bound from the {thresholdRuleId:int} segment; no other route
            // value reaches the manager.
            var unSelected = _complianceGridManager.ThresholdRule_ListSampleTypeUnSelected(thresholdRuleId);
            return Ok(unSelected);
        }
    }
}
