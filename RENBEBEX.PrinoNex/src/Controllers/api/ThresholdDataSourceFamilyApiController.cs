/*
 * Exposes two read-only endpoints for the data source families of one threshold. The root route
 * returns the families selected for the threshold and the "unselected" route returns the
 * unselected ones, both straight from the compliance grid manager. The class-level role and
 * feature attributes cover both actions.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/datasourcefamilies")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdDataSourceFamilyApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdDataSourceFamilyApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult GetSelectedDataSourceFamilies(int thresholdId)
        {
            // The selected list comes from ThresholdListDataSourceFamilies, which is a different
            // manager method from the ThresholdListDataSourceFamiliesUnselected call behind the
            // unselected route.
            var shortDataSourceFamily = _complianceGridManager.ThresholdListDataSourceFamilies(thresholdId);

            return Ok(shortDataSourceFamily);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult GetUnselectedDataSourceFamilies(int thresholdId)
        {
            var unselectedFamilies = _complianceGridManager.ThresholdListDataSourceFamiliesUnselected(thresholdId);
            return Ok(unselectedFamilies);
        }
    }
}
