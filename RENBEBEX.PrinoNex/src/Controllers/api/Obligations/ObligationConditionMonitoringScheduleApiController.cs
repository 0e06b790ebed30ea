/*
 * Serves HTTP endpoints for links between a condition and monitoring schedules. The details action
 * builds one row per schedule returned for the condition. Each row is marked with whether the
 * current user passes a permission check on that schedule, using an object-access repository
 * created for the databaseId in the route. The unselected, add and remove actions follow the same
 * pattern as the other condition link controllers, with the link repository handling both writes.
 */
namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using BOL;
    using RENBEBEX.BOL.Domain.Enums.Objects;
    using BOL.Interfaces.Repositories.Data.Obligations;
    using BOL.Interfaces.Managers.Obligations;
    using BOL.Interfaces.Managers.Security;
    using BOL.Interfaces.Repositories.Data.MonitoringSchedules;
    using BOL.Interfaces.Repositories.Data.Security;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;
    using RENBEBEX.PrinoNex.Models.Responses.Obligations;

    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions/{conditionId:int}/monitoringschedules")]
    [RoleAuthorize(Role.MONITORING)]
    [FeatureAuthorize(FeatureCode.OBLIGATIONS, FeatureCode.OBLIGATIONCLONING, Condition = BooleanCondition.ANY)]
    [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
    [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId")]
    [ApiController]
    [UnchangedCase]
    public class ObligationConditionMonitoringScheduleApiController : ControllerBase
    {
        private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
        private readonly IObligationConditionMonitoringScheduleRepository _obligationConditionMonitoringScheduleRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// Factory from a database id to an object-access repository; details calls it once per row
        /// with the route's databaseId.
        /// </summary>
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;

        public ObligationConditionMonitoringScheduleApiController(IMonitoringScheduleRepository monitoringScheduleRepository,
                                                                  IObligationConditionMonitoringScheduleRepository obligationConditionMonitoringScheduleRepository,
                                                                  IUserPrincipalityFactory userPrincipalityFactory,
                                                                  Func<int, IObjectAccessRepository> funcObjectAccessRepository)
        {
            _monitoringScheduleRepository = monitoringScheduleRepository;
            _obligationConditionMonitoringScheduleRepository = obligationConditionMonitoringScheduleRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _funcObjectAccessRepository = funcObjectAccessRepository;
        }

        /// <summary>
        /// databaseId is bound here from the route only to choose the access repository;
        /// obligationId is not bound by this action.
        /// </summary>
        [HttpGet]
        [Route("details")]
        public async Task<IActionResult> GetListWithAccessibilityAsync(int databaseId, int conditionId)
        {
            var model = new ObligationConditionLinkObjectAccessDataTableResponse { Last_page = 0 };
            // The principalities are fetched once and reused for every permission check in the
            // loop.
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();

            var monitoringSchedules = await _monitoringScheduleRepository.GetByConditionAsync(conditionId).ConfigureAwait(false);
            model.Data = new List<ObligationConditionObjectAccessRow>();

            foreach (var item in monitoringSchedules)
            {
                // IsAccessible only carries the check result, so a schedule the user may not
                // access is still listed with its Id and Name. Each check is awaited before the
                // next row, so 3 schedules mean 3 sequential checks, and the rows keep repository
                // order.
                model.Data.Add(new ObligationConditionObjectAccessRow
                {
                    Key = item.Id,
                    Value = item.Name,
                    IsAccessible = await _funcObjectAccessRepository(databaseId).CheckPermissionAsync(userPrincipality, ObjectType.MonitoringSchedule, item.Id)
                                                                               .ConfigureAwait(false)
                });
            }

            return Ok(model);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> AddLink(int conditionId, [FromBody] int scheduleId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();

            // The schedule id arrives as a bare JSON number body and is stored together with the
            // caller's principalities.
            await _obligationConditionMonitoringScheduleRepository.AddAsync(conditionId, scheduleId, userPrincipality).ConfigureAwait(false);
            return Ok(true);
        }

        [HttpGet]
        [Route("unselected")]
        public async Task<IActionResult> GetUnselectedAsync(int conditionId)
        {
            var schedules = await _monitoringScheduleRepository.GetNotInConditionAsync(conditionId).ConfigureAwait(false);
            // Candidates are plain Id/Name pairs with no access flag, unlike the details rows.
            return Ok(schedules.Select(x => new KeyValuePair<int, string>(x.Id, x.Name)));
        }

        [HttpDelete]
        [Route("{monitoringScheduleId:int}")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> RemoveLink(int conditionId, int monitoringScheduleId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
            // Only the condition and schedule ids are passed to the remove.
            await _obligationConditionMonitoringScheduleRepository.RemoveAsync(conditionId, monitoringScheduleId).ConfigureAwait(false);
            return Ok(true);
        }
    }
}
