/*
 * Serves user-defined field endpoints for one object type, which is taken from the route. Active
 * fields can be read without a feature check. Reading all fields and updating them both require
 * the CustomizationModule feature. After an update, every translation cache is cleared, so later
 * lookups build their translated text again.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Managers.Locales;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    [ApiController]
    [Route("api/{databaseId:int}/userdefinedfields/{objectType:int}")]
    public class UserDefinedFieldApiController : ControllerBase
    {
        private readonly IUserDefinedFieldManager _userDefinedFieldManager;
        private readonly AutoMapper.IMapper _mapper;

        public UserDefinedFieldApiController(
            IUserDefinedFieldManager userDefinedFieldManager,
            AutoMapper.IMapper mapper)
        {
            _userDefinedFieldManager = userDefinedFieldManager;
            _mapper = mapper;
        }

        [HttpGet("")]
        public async Task<IActionResult> GetAsync(ObjectType objectType)
        {
            // The manager's result is returned as it is, without passing through the mapper.
            var udfs = await _userDefinedFieldManager.GetActiveAsync(objectType).ConfigureAwait(false);

            return Ok(udfs);
        }

        [FeatureAuthorize(FeatureCode.CustomizationModule), HttpGet("all")]
        public async Task<IActionResult> GetAllAsync(ObjectType objectType)
        {
            var udfs = await _userDefinedFieldManager.GetAllAsync(objectType).ConfigureAwait(false);

            return Ok(udfs);
        }

        [FeatureAuthorize(FeatureCode.CustomizationModule), HttpPut("")]
        public async Task<IActionResult> UpdateAsync(ObjectType objectType, [FromBody] IEnumerable<KeyValuePair<int, string>> userDefinedFields)
        {
            // Each pair carries an int key and a string value and is passed to the manager
            // unchanged, together with the object type from the route.
            await _userDefinedFieldManager.UpdateAsync(objectType, userDefinedFields).ConfigureAwait(false);
            // This line runs only if UpdateAsync finished without throwing, so a failed update
            // leaves the caches in place.
            Translation.DisposeAllTranslationCaches();

            return Ok();
        }
    }
}
