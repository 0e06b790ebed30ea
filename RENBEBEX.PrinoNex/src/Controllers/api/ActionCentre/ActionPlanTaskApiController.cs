/*
 * Serves action plan tasks: task details with a translated name, the current user's tasks, a
 * yes/no check on whether any exist, and an admin-only update. The two user-scoped actions get the
 * caller's principalities from the factory and ask the repository for tasks that match them. Both
 * therefore see the same list and differ only in what they return.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.ActionCentre;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.ActionCentre;
using RENBEBEX.PrinoNex.Models.Responses.ActionCentre;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.ActionCentre
{
    [Route("api/{databaseId:int}/actionplantasks")]
    [ApiController]
    public class ActionPlanTaskApiController : ControllerBase
    {
        private readonly IActionPlanTaskRepository _actionPlanTaskRepository;
        private readonly IMapper _mapper;

        private readonly ITranslationService _translationService;
        private readonly IActionPlanTaskManager _actionPlanTaskManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public ActionPlanTaskApiController(IActionPlanTaskRepository actionPlanTaskRepository,
                                           IMapper mapper,
                                           ITranslationService translationService,
                                           IActionPlanTaskManager actionPlanTaskManager,
                                           IUserPrincipalityFactory userPrincipalityFactory)
        {
            _translationService = translationService;
            _actionPlanTaskManager = actionPlanTaskManager;
            _mapper = mapper;
            _actionPlanTaskRepository = actionPlanTaskRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpGet("{taskId:int}/details")]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        public async Task<IActionResult> GetTaskDetailsAsync(int taskId)
        {
            var actionPlanTask = await _actionPlanTaskRepository.GetTaskByIdAsync(taskId).ConfigureAwait(false);

            // The translation is written onto the fetched task itself before mapping, so the
            // response carries the translated name instead of the stored one.
            actionPlanTask.Name = _translationService.GetTranslation(actionPlanTask.Name);

            var response = _mapper.Map<ActionPlanTaskResponse>(actionPlanTask);

            return Ok(response);
        }

        /// <summary>
        /// This action and GetMyTasksAsync carry no FeatureAuthorize attribute, unlike the other
        /// actions in this controller.
        /// </summary>
        [HttpGet("aretasksassignedtome")]
        public async Task<IActionResult> GetTasksAreAssignedToMeAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var tasks = await _actionPlanTaskRepository.GetForUserAsync(userPrincipalities).ConfigureAwait(false);

            // Runs the same query as GetMyTasksAsync but returns only a bool: true when at least
            // one task matches and false when the result is empty.
            return Ok(tasks.Any());
        }

        [HttpGet("mytasks")]
        public async Task<IActionResult> GetMyTasksAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var tasks = await _actionPlanTaskRepository.GetForUserAsync(userPrincipalities).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<ActionPlanTaskResponse>>(tasks));
        }

        [HttpPost("{actionPlanTaskId:int}")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Admin)]
        public async Task<IActionResult> UpdateAsync(int actionPlanTaskId, [FromBody] UpdateActionPlanTaskRequest request)
        {
            var task = _mapper.Map<ActionPlanTask>(request);
            // The id is set after mapping, so the route value overrides any Id the mapping took
            // from the body.
            task.Id = actionPlanTaskId;

            var updatedDate = await _actionPlanTaskManager.UpdateAsync(task).ConfigureAwait(false);

            // Whatever the manager's UpdateAsync yields is returned as it is, without mapping.
            return Ok(updatedDate);
        }
    }
}
