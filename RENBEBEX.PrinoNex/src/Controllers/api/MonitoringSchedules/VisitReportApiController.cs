/*
 * Lists the reports available for visits in a database as pairs of display name and latest file
 * name. Access requires either the folders feature or the details feature.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    [Route("api/{databaseId:int}/visitreports")]
    [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders, FeatureCode.MonitoringScheduleDetails, Condition = BooleanCondition.Or)]
    [ApiController]
    public class VisitReportApiController : ControllerBase
    {
        private readonly IReportManager _reportManager;
        public VisitReportApiController(IReportManager reportManager)
        {
            _reportManager = reportManager;
        }


        [HttpGet("")]
        public async Task<IActionResult> GetReportsAsync(int databaseId)
        {
            // The configuration is loaded first because the report query takes it as an input.
            var configuration = await _reportManager.GetConfigurationAsync(databaseId).ConfigureAwait(false);
            var reports = await _reportManager.GetReportsForvisitsAsync(databaseId, configuration).ConfigureAwait(false);

            // The projection yields a sequence rather than a dictionary, so reports sharing a
            // display name are all kept, each serialized as its own key/value object.
            return Ok(reports.Select(x => new KeyValuePair<string, string>(x.DisplayName, x.GetLatestFileName())));
        }
    }
}
