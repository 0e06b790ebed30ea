/*
 * Exposes two read-only endpoints for the data sources of one threshold. The root route returns
 * the manager's selected list and the "unselected" route returns its unselected list. Each action
 * binds thresholdId from the route prefix and wraps the manager's result in a 200 response.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/datasources")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdDataSourceApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdDataSourceApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult SelectedDataSources(int thresholdId)
        {
            // Web API binds thresholdId by name from the {thresholdId:int} segment of the route
            // prefix, so a non-integer segment does not match this route.
            var selected = _complianceGridManager.ThresholdListDataSourcesSelected(thresholdId);
            return Ok(selected);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedDataSources(int thresholdId)
        {
            var unSelected = _complianceGridManager.ThresholdListDataSourcesUnselected(thresholdId);
            return Ok(unSelected);
        }
    }
}
