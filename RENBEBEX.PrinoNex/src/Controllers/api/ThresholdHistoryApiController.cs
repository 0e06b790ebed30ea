/*
 * Serves read-only history for one threshold under
 * api/{databaseId}/thresholds/{thresholdId}/histories. A single entry is fetched asynchronously
 * from the history repository and trimmed to its comment and updater. The full list comes from the
 * compliance grid manager, keyed by the route's thresholdId. Every action inherits the class-level
 * RegularUser role and ComplianceGrid feature checks.
 */
using System.Threading.Tasks;
using System.Web.Http;
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Response.Thresholds;
using RENBEBEX.PrinoNex.Models.Api.Response.Validation;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/histories")]
    [ApiRoleCheck(Role.RegularUser)]
    [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
    public class ThresholdHistoryApiController : ApiController
    {
        private readonly IThresholdHistoryRepository _thresholdHistoryRepository;
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdHistoryApiController(IThresholdHistoryRepository thresholdHistoryRepository, IComplianceGridManager complianceGridManager)
        {
            _thresholdHistoryRepository = thresholdHistoryRepository;
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route("{id:int}")]
        public async Task<IHttpActionResult> Get(int id)
        {
            var model = await _thresholdHistoryRepository.GetAsync(id).ConfigureAwait(false);
            // Only Comment and UpdatedBy are copied into the response. The route's thresholdId is
            // not used, because the entry is looked up by its own id alone.
            var apiResponse = new ThresholdHistoryResponse() { Comment = model.Comment, UpdatedBy = model.UpdatedBy };

            return Ok(apiResponse);
        }
        [HttpGet]
        [Route("")]
        public IHttpActionResult GetAll(int thresholdId)
        {
            // The thresholdId is bound from the route prefix and the manager's list is returned as
            // is.
            var listSamplePoint = _complianceGridManager.LoadThresholdHistory(thresholdId);
            return Ok(listSamplePoint);
        }

    }
}
