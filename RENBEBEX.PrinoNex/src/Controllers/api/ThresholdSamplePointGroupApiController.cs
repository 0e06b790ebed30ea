/*
 * Exposes two read-only endpoints for the sample point groups of one threshold. The root route
 * returns Threshold_ListGroup and the "unselected" route returns Threshold_ListGroupUnselected,
 * both keyed by the threshold id from the route. Both actions run under the class-level role and
 * feature checks.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/samplepointgroups")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdSamplePointGroupApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdSamplePointGroupApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }


        [HttpGet]
        [Route("")]
        public IHttpActionResult SelectedSamplePointGroups(int thresholdId)
        {
            // The selected groups come from Threshold_ListGroup, whose name carries no "Selected"
            // suffix, unlike the unselected call below.
            var selected = _complianceGridManager.Threshold_ListGroup(thresholdId);
            return Ok(selected);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedSamplePointGroups(int thresholdId)
        {
            var unSelected = _complianceGridManager.Threshold_ListGroupUnselected(thresholdId);
            return Ok(unSelected);
        }
    }
}
