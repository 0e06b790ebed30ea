/*
 * Serves HTTP endpoints for links between a condition and scheduled tasks, shaped like the
 * monitoring schedule controller. The details action lists each task returned for the condition
 * with a per-user access flag from an object-access repository built for the route's databaseId.
 * The unselected action lists candidate tasks, and add and remove change one link through the link
 * repository. Tasks are shown by TaskName throughout.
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
    using BOL.Interfaces.Repositories.Data.ScheduledTasks;
    using BOL.Interfaces.Repositories.Data.Security;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;
    using RENBEBEX.PrinoNex.Models.Responses.Obligations;

    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions/{conditionId:int}/scheduletasks")]
    [RoleAuthorize(Role.MONITORING)]
    [FeatureAuthorize(FeatureCode.OBLIGATIONS, FeatureCode.OBLIGATIONCLONING, Condition = BooleanCondition.ANY)]
    [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
    [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId")]
    [ApiController]
    [UnchangedCase]
    public class ObligationConditionScheduleTaskApiController : ControllerBase
    {
        private readonly IScheduledTaskRepository _scheduleTaskRepository;
        private readonly IObligationConditionScheduledTaskRepository _obligationConditionScheduledTaskRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// Called with the route's databaseId for each row in details, so one access repository is
        /// requested per task.
        /// </summary>
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;

        public ObligationConditionScheduleTaskApiController(IScheduledTaskRepository scheduleTaskRepository,
                                                            IObligationConditionScheduledTaskRepository obligationConditionScheduledTaskRepository,
                                                            IUserPrincipalityFactory userPrincipalityFactory,
                                                            Func<int, IObjectAccessRepository> funcObjectAccessRepository)
        {
            _scheduleTaskRepository = scheduleTaskRepository;
            _obligationConditionScheduledTaskRepository = obligationConditionScheduledTaskRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _funcObjectAccessRepository = funcObjectAccessRepository;
        }

        [HttpGet]
        [Route("details")]
        public async Task<IActionResult> GetDataTableListAsync(int databaseId, int conditionId)
        {
            var model = new ObligationConditionLinkObjectAccessDataTableResponse { Last_page = 0 };
            // One set of principalities serves all the permission checks below.
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();

            var scheduledTasks = await _scheduleTaskRepository.GetByConditionAsync(conditionId).ConfigureAwait(false);
            model.Data = new List<ObligationConditionObjectAccessRow>();

            // An empty task list leaves Data as an empty list rather than null, since the list is
            // created before the loop.
            foreach (var item in scheduledTasks)
            {
                // The display value here is TaskName, so a task with Id 8 and TaskName "Nightly
                // export" becomes Key 8, Value "Nightly export". A task that fails the permission
                // check is still listed, with IsAccessible false.
                model.Data.Add(new ObligationConditionObjectAccessRow
                {
                    Key = item.Id,
                    Value = item.TaskName,
                    IsAccessible = await _funcObjectAccessRepository(databaseId).CheckPermissionAsync(userPrincipality, ObjectType.ScheduledTask, item.Id)
                                                                               .ConfigureAwait(false)
                });
            }

            return Ok(model);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> AddLink(int conditionId, [FromBody] int scheduleTaskId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();

            // The task id comes from the JSON number body, and the link is stored with the
            // caller's principalities; Ok(true) follows only if the add does not throw.
            await _obligationConditionScheduledTaskRepository.AddAsync(conditionId, scheduleTaskId, userPrincipality).ConfigureAwait(false);
            return Ok(true);
        }

        [HttpGet]
        [Route("unselected")]
        public async Task<IActionResult> GetUnselectedAsync(int conditionId)
        {
            var items = await _scheduleTaskRepository.GetNotInConditionAsync(conditionId).ConfigureAwait(false);
            // Candidates also use TaskName as the value, matching the details rows, but carry no
            // access flag.
            return Ok(items.Select(x => new KeyValuePair<int, string>(x.Id, x.TaskName)));
        }

        [HttpDelete]
        [Route("{scheduleTaskId:int}")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> RemoveLink(int conditionId, int scheduleTaskId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
            // The remove takes the condition id and the task id from the route.
            await _obligationConditionScheduledTaskRepository.RemoveAsync(conditionId, scheduleTaskId).ConfigureAwait(false);
            return Ok(true);
        }
    }
}
