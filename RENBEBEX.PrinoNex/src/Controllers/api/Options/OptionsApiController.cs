/*
 * Exposes read-only option values to ordinary callers under a database-scoped route. Each GET
 * delegates to the options manager and either returns the result directly or maps it to a response
 * DTO first. Unlike the admin options controller, there is no class-level role check; only the SMS
 * and threshold actions carry role and feature attributes.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Options;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Options
{
    [Route("api/{databaseId:int}/options")]
    [ApiController]
    public class OptionsApiController : ControllerBase
    {
        private readonly IOptionsManager _optionsManager;
        private readonly IMapper _mapper;

        public OptionsApiController(IOptionsManager optionsManager, IMapper mapper)
        {
            _optionsManager = optionsManager;
            _mapper = mapper;
        }

        [HttpGet("dataeditcommentrequired")]
        public async Task<IActionResult> GetDataEditCommentRequiredAsync()
        {
            var result = await _optionsManager.GetDataEditCommentRequiredAsync().ConfigureAwait(false);
            // Scalar results such as this flag are returned unmapped as the response body.
            return Ok(result);
        }

        [HttpGet("variable")]
        public async Task<IActionResult> GetVariableAsync()
        {
            var options = await _optionsManager.GetVariableAsync().ConfigureAwait(false);
            // The manager's variable options are mapped to VariableOptionsResponse, which requires
            // a configured AutoMapper map for that type.
            var response = _mapper.Map<VariableOptionsResponse>(options);
            return Ok(response);
        }

        [HttpGet("dataentry")]
        public async Task<IActionResult> GetDataEntryAsync()
        {
            DataEntryOptions options = await _optionsManager.GetDataEntryAsync().ConfigureAwait(false);
            var response = _mapper.Map<DataEntryOptionsResponse>(options);
            return Ok(response);
        }

        /// <summary>
        /// This action requires both the User role and the SendMetricUpdateSMS feature through
        /// these two attributes. Actions without attributes in this class have neither requirement.
        /// </summary>
        [HttpGet("issmssetup")]
        [RoleAuthorize(Role.User)]
        [FeatureAuthorize(FeatureCode.SendMetricUpdateSMS)]
        public async Task<IActionResult> IsSMSSetupAsync()
        {
            var result = await _optionsManager.IsSMSSetupAsync().ConfigureAwait(false);
            return Ok(result);
        }

        /// <summary>
        /// Gated on the Threshold feature as well as the User role.
        /// </summary>
        [HttpGet("showthresholdaction")]
        [RoleAuthorize(Role.User)]
        [FeatureAuthorize(FeatureCode.Threshold)]
        public async Task<IActionResult> ShowThresholdActionAsync()
        {
            var result = await _optionsManager.ShowThresholdActionAsync().ConfigureAwait(false);
            return Ok(result);
        }

        [HttpGet("isconditionalaliasingenabled")]
        public async Task<IActionResult> IsConditionalAliasingEnabledAsync()
        {
            var result = await _optionsManager.IsConditionalAliasingEnabledAsync().ConfigureAwait(false);
            return Ok(result);
        }

        [HttpGet("graphing")]
        public async Task<IActionResult> GetGraphingOptionsAsync()
        {
            // The manager method is GraphingOptionsAsync, without a Get prefix. Its result maps to
            // the same response type the admin graphing GET returns.
            var options = await _optionsManager.GraphingOptionsAsync().ConfigureAwait(false);
            var response = _mapper.Map<GraphingOptionsResponse>(options);
            return Ok(response);
        }

        [HttpGet("defaultsystemculture")]
        public async Task<IActionResult> GetDefaultCultureAsync()
        {
            // Returns the manager's culture code as-is; no mapping is applied.
            var cultureCode = await _optionsManager.GetDefaultSystemCultureCodeAsync().ConfigureAwait(false);
            return Ok(cultureCode);
        }
    }
}
