/*
 * Serves the two halves of a threshold's suite assignment as GET endpoints: the suites already
 * attached to a threshold and those still available. Both delegate to the compliance grid manager
 * with the threshold id from the route and return its result as the 200 body.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using System.Web.Http;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/suites")]
    [ApiRoleCheck(Role.SuperPowerUser)]
    [ApiFeatureCheck(FeatureCode.Threshold_Rule_Parameter_Editing)]
    public class ThresholdSuiteApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdSuiteApiController(IComplianceGridManager complianceGridManager)
        {
            this._complianceGridManager = complianceGridManager;
        }

        /// <summary>
        /// Empty template, so this answers the prefix itself; databaseId stays in the route but
        /// neither action takes it as a parameter.
        /// </summary>
        [Route("")]
        [HttpGet]
        public IHttpActionResult SelectedSuites(int thresholdId)
        {
            var suites = _complianceGridManager.Threshold_ListSuite(thresholdId);
            return Ok(suites);
        }

        /// <summary>
        /// The literal segment "unselected" distinguishes this from the selected list.
        /// </summary>
        [Route("unselected")]
        [HttpGet]
        public IHttpActionResult UnselectedSuites(int thresholdId)
        {
            var suites = _complianceGridManager.Threshold_ListSuiteUnselected(thresholdId);
            return Ok(suites);
        }
    }
}
