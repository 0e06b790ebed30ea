/*
 * Exposes one read-only endpoint that returns the monitoring schedule manager's sample templates
 * as they are. Because the feature attribute uses an Or condition, a caller with either the
 * folders feature or the details feature can reach it.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    [Route("api/{databaseId:int}/monitoringschedules/sampletemplates")]
    [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders, FeatureCode.MonitoringScheduleDetails, Condition = BooleanCondition.Or)]
    [ApiController]
    public class MonitoringScheduleSampleTemplateApiController : ControllerBase
    {
        private readonly IMonitoringScheduleManager _monitoringScheduleManager;

        public MonitoringScheduleSampleTemplateApiController(IMonitoringScheduleManager monitoringScheduleManager)
        {
            _monitoringScheduleManager = monitoringScheduleManager;
        }


        /// <summary>
        /// Route without an HTTP verb attribute, so the action is not limited to GET; no
        /// principalities are passed, so the result does not vary by caller.
        /// </summary>
        [Route("")]
        public async Task<IActionResult> GetAllAsync()
        {
            var sampleTemplates = await _monitoringScheduleManager.GetAllSampleTemplatesAsync().ConfigureAwait(false);

            return Ok(sampleTemplates);
        }
    }
}
