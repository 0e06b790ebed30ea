/*
 * Returns the data sources for one visit as integer/string pairs. When the visit's test-cost flag
 * is true, the endpoint returns an empty list instead of querying the sources. Access requires
 * only the History feature.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    /// <summary>
    /// visitId has no int constraint here, so a non-numeric segment still matches this route and
    /// then fails binding, which ApiController turns into a 400.
    /// </summary>
    [Route("api/{databaseId:int}/visits/{visitId}/datasources")]
    [FeatureAuthorize(FeatureCode.History)]
    [ApiController]
    public class VisitRecordDataSourceApiController : ControllerBase
    {
        private readonly IVisitRecordRepository _visitRepository;
        private readonly IVisitRecordDataSourceRepository _visitRecordDataSourceRepository;


        public VisitRecordDataSourceApiController(IVisitRecordRepository visitRepository,
            IVisitRecordDataSourceRepository visitRecordDataSourceRepository)
        {
            _visitRepository = visitRepository;
            _visitRecordDataSourceRepository = visitRecordDataSourceRepository;
        }


        [HttpGet("")]
        [UnchangedCase]
        public async Task<IActionResult> GetDataSourcesAsync(int visitId)
        {
            var visit = await _visitRepository.GetVisitDetailsAsync(visitId).ConfigureAwait(false);
            // Starts empty so the body is an empty JSON array, not null, when the source lookup is
            // skipped.
            var dataSources = Enumerable.Empty<KeyValuePair<int, string>>();

            // Comparing with != true fetches sources when the flag is false, or null if the
            // property is nullable; only true leaves the empty sequence.
            if (visit.IsManageTestCosts != true)
            {
                dataSources = await _visitRecordDataSourceRepository.GetSourcesForFieldAsync(visitId).ConfigureAwait(false);
            }

            return Ok(dataSources);
        }
    }
}
