/*
 * Returns one action plan task by id as an API response: the repository loads the task, its name
 * is replaced with translated text, and AutoMapper turns the result into an
 * ActionPlanTaskResponse.
 */
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionPlans;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Models.Api.Response.ActionPlans;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.ActionPlans
{
    [Route("api/{databaseId:int}/actionplantasks")]
    [ApiController]
    public class ActionPlanTaskApiController : ControllerBase
    {
        private readonly IActionPlanTaskRepository _actionPlanTaskRepository;

        private readonly IMapper _mapper;

        private readonly ITranslationService _translationService;

        public ActionPlanTaskApiController(IActionPlanTaskRepository actionPlanTaskRepository, IMapper mapper, ITranslationService translationService)
        {
            _translationService = translationService;
            _mapper = mapper;
            _actionPlanTaskRepository = actionPlanTaskRepository;
        }

        [HttpGet]
        [Route("{taskId:int}/details")]
        [FeatureAuthorize(FeatureCode.ActionPlan)]
        public async Task<IActionResult> GetTaskDetails(int taskId)
        {
            var task = await _actionPlanTaskRepository.GetTaskByIdAsync(taskId).ConfigureAwait(false);
            // Translation runs before mapping so that the mapped response carries the translated
            // name, not the stored one.
            task.Name = _translationService.GetTranslation(task.Name);
            var mappedTask = _mapper.Map<ActionPlanTaskResponse>(task);
            return Ok(mappedTask);
        }
    }
}
