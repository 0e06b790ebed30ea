/*
 * Exposes two read-only endpoints for the sample points of one threshold rule. The root route
 * returns the manager's refined selected list and the "unselected" route returns its unselected
 * list. Both are keyed by the rule id from the route and share the class-level administrator role
 * and feature checks.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/rules/{thresholdRuleId:int}/samplepoints")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdRuleSamplePointApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdRuleSamplePointApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult SelectedSamplePoints(int thresholdRuleId)
        {
            // The selected list comes from the manager's "Refined" method, which is a different
            // call from the plain unselected list on the other route.
            var selected = _complianceGridManager.ThresholdRule_ListSamplePointSelectedRefined(thresholdRuleId);
            return Ok(selected);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedSamplePoints(int thresholdRuleId)
        {
            var unSelected = _complianceGridManager.ThresholdRule_ListSamplePointUnSelected(thresholdRuleId);
            return Ok(unSelected);
        }
    }
} 
