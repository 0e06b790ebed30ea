/*
 * Lists the sample points of one threshold, split into selected and unselected, under
 * api/{databaseId}/thresholds/{thresholdId}/samplepoints. Both actions take thresholdId from the
 * route prefix, pass it to the compliance grid manager and return its list as is. Both run under
 * the class-level RegularUser role and ComplianceGrid feature checks, with no per-action checks.
 */
using System.Web.Http;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/samplepoints")]
    [ApiRoleCheck(Role.RegularUser)]
    [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
    public class ThresholdSamplePointApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdSamplePointApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route]
        public IHttpActionResult SelectedSamplePoints(int thresholdId)
        {
            var listSamplePointByThreshold = _complianceGridManager.ListSamplePointByThreshold(thresholdId);
            return Ok(listSamplePointByThreshold);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedSamplePoints(int thresholdId)
        {
            // Uses the same route binding as SelectedSamplePoints but calls the manager's
            // unselected query for the threshold.
            var listSamplePointByThredshold = _complianceGridManager.ListSamplePointByThresholdUnselected(thresholdId);
            return Ok(listSamplePointByThredshold);
        }
    }
}
