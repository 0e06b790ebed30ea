/*
 * Exposes two read-only endpoints for the data qualifiers of one threshold. The root route returns
 * the manager's selected list for that threshold, and the "unselected" route returns the manager's
 * unselected list. Every class-level attribute, including the administrator role and feature
 * checks, applies to both actions.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/dataqualifiers")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdDataQualifierApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdDataQualifierApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult SelectedDataQualifiers(int thresholdId)
        {
            var selected = _complianceGridManager.ComplianceGrid_ListDataQualifierSelected(thresholdId);
            return Ok(selected);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedDataQualifiers(int thresholdId)
        {
            // Despite its name, this variable holds the manager's unselected list, and that list
            // is what goes back to the caller.
            var selected = _complianceGridManager.ComplianceGrid_ListDataQualifierUnselected(thresholdId);
            return Ok(selected);
        }
    }
}
