/*
 * Serves one read-only endpoint that lists the unselected variables for a threshold rule. The list
 * is fetched from the compliance grid manager by rule id. The string transport service then
 * rewrites each item's long name in place before the list is returned.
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
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/rules/{thresholdRuleId:int}/variables")]
    [ApiRoleCheck(Role.Administrator)]
    [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
    public class ThresholdRuleVariableApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;
        /// <summary>
        /// Used only to rewrite the sLongName of each item returned to the caller.
        /// </summary>
        private readonly IStringTransportService _stringTransportService;

        public ThresholdRuleVariableApiController(IComplianceGridManager complianceGridManager,
            IStringTransportService stringTransportService)
        {
            _complianceGridManager = complianceGridManager;
            _stringTransportService = stringTransportService;
        }

        [HttpGet]
        [Route("unselected")]
        public IHttpActionResult UnselectedVariables(int thresholdRuleId)
        {
            var unSelected = _complianceGridManager.ThresholdRule_ListVariableUnSelected(thresholdRuleId);

            // The items are changed in place, so the list passed to Ok carries the encoded names.
            // Only sLongName is rewritten, and a null list from the manager would make this loop
            // throw.
            foreach (var item in unSelected) item.sLongName = _stringTransportService.Encode(item.sLongName);

            return Ok(unSelected);
        }
    }
}
