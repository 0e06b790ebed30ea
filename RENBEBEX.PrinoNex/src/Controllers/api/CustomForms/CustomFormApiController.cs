/*
 * Exposes custom forms over HTTP under a database-scoped route. Reads go straight to the custom
 * form repository, while replacing a form's selection assignments goes through the custom form
 * manager.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.CustomForms
{
    /// <summary>
    /// The int constraint means a non-numeric database segment fails to match the route, and none
    /// of these actions take databaseId as a parameter.
    /// </summary>
    [Route("api/{databaseId:int}/customforms")]
    [ApiController]
    public class CustomFormApiController : ControllerBase
    {
        /// <summary>
        /// The manager is used only for the selections PUT; both GETs read through the repository
        /// field below.
        /// </summary>
        private readonly ICustomFormManager _customFormManager;
        private readonly ICustomFormsRepository _customFormRepository;
        private readonly IMapper _mapper;

        public CustomFormApiController(ICustomFormManager customFormManager, ICustomFormsRepository customFormRepository, IMapper mapper)
        {
            _customFormManager = customFormManager;
            _customFormRepository = customFormRepository;
            _mapper = mapper;
        }

        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetAsync()
        {
            var customForms = await _customFormRepository.GetAllCustomFormsAsync().ConfigureAwait(false);
            // The repository result is projected through AutoMapper into int/string key-value
            // pairs, so a map to that type must be configured or Map throws at runtime.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(customForms));
        }

        [HttpGet]
        [Route("{customFormId:int}/selections")]
        public async Task<IActionResult> GetSelectionsForCustomFormAsync(int customFormId)
        {
            var selections = await _customFormRepository.GetSelectionsAssignedToFormAsync(customFormId).ConfigureAwait(false);
            // The selections come back from the repository unmapped and are serialized as they
            // are.
            return Ok(selections);
        }

        [HttpPut]
        [Route("{customFormId:int}/selections")]
        public async Task<IActionResult> UpdateSelectionsForCustomFormAsync(int customFormId, IEnumerable<int> selectionIds)
        {
            await _customFormManager.UpdateSelectionsForAsync(customFormId, selectionIds).ConfigureAwait(false);
            // Responds with a literal true body once the manager call completes; an exception from
            // the manager propagates instead of producing false.
            return Ok(true);
        }
    }
}
