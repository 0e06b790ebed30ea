/*
 * Exposes two read-only endpoints for the variables of one threshold. The root route fetches the
 * selected list and the "unselected" route fetches the unselected list, both from the compliance
 * grid manager. Each action then passes every item's sLongNameUnit through the string transport
 * service before returning the list. Both routes encode the same field, so callers get that field
 * in one form from either route.
 */
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.BOL.Domain.Enums.Security;
using System.Web.Http;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/variables")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdVariableApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;
        /// <summary>
        /// Shared by both actions and applied only to the sLongNameUnit field.
        /// </summary>
        private readonly IStringTransportService _stringTransportService;

        public ThresholdVariableApiController(IComplianceGridManager complianceGridManager,
            IStringTransportService stringTransportService)
        {
            _complianceGridManager = complianceGridManager;
            _stringTransportService = stringTransportService;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult SelectedVariables(int thresholdId)
        {
            var selected = _complianceGridManager.ComplianceGrid_ListVariableByThresholdSelectedFast(thresholdId);

            // The loop overwrites sLongNameUnit on each item in place. The encoded value is what
            // the client receives, and other fields are left as the manager returned them.
            foreach (var item in selected) item.sLongNameUnit = _stringTransportService.Encode(item.sLongNameUnit);

            return Ok(selected);
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedVariables(int thresholdId)
        {
            var unSelected = _complianceGridManager.ComplianceGrid_ListVariableByThresholdUnselectedFast(thresholdId);

            // Same in-place encoding as the selected route. If the manager returns an empty list,
            // nothing is encoded and an empty list is returned.
            foreach (var item in unSelected) item.sLongNameUnit = _stringTransportService.Encode(item.sLongNameUnit);

            return Ok(unSelected);
        }
    }
}
