/*
 * Lists the sample types of one threshold, split into selected and unselected, under
 * api/{databaseId}/thresholds/{thresholdId}/sampletypes. Each action passes the route's
 * thresholdId to the matching compliance grid manager query and returns the result as is. Both
 * actions inherit the class-level RegularUser role and ComplianceGrid feature checks.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/sampletypes")]
    [ApiRoleCheck(Role.RegularUser)]
    [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
    public class ThresholdSampleTypeApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdSampleTypeApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route]
        public IHttpActionResult SelectedSampleTypes(int thresholdId)
        {
            var listSampleTypes = _complianceGridManager.ComplianceGrid_ListSampleTypeSelected(thresholdId);
            return Ok(listSampleTypes);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedSampleTypes(int thresholdId)
        {
            // Works like SelectedSampleTypes but calls the manager's unselected query with the
            // same thresholdId.
            var listSampleTypes = _complianceGridManager.ComplianceGrid_ListSampleTypeUnselected(thresholdId);
            return Ok(listSampleTypes);
        }
    }
}
