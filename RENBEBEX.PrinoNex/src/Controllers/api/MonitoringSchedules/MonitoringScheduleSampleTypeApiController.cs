/*
 * Exposes one read-only endpoint that returns the monitoring schedule manager's sample types as
 * they are. Because the feature attribute uses an Or condition, either the folders feature or the
 * details feature grants access.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    [Route("api/{databaseId:int}/monitoringschedules/sampletypes")]
    [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders, FeatureCode.MonitoringScheduleDetails, Condition = BooleanCondition.Or)]
    [ApiController]
    public class MonitoringScheduleSampleTypeApiController : ControllerBase
    {
        private readonly IMonitoringScheduleManager _monitoringScheduleManager;
        public MonitoringScheduleSampleTypeApiController(IMonitoringScheduleManager monitoringScheduleManager)
        {
            _monitoringScheduleManager = monitoringScheduleManager;
        }


        /// <summary>
        /// Route without an HTTP verb attribute, so any verb matches; the call takes no caller
        /// context, so every caller gets the same list.
        /// </summary>
        [Route("")]
        public async Task<IActionResult> GetAllAsync()
        {
            var sampleTypes = await _monitoringScheduleManager.GetAllSampleTypesAsync().ConfigureAwait(false);

            return Ok(sampleTypes);
        }
    }
}
