/*
 * Saves the user-defined field values that belong to one object, which is identified by the route.
 * POST asks the save manager to turn each request into a value entity, one request at a time. It
 * then writes all of them to the repository in a single save. PUT hands the whole update to the
 * save manager. Both endpoints answer true on success and 400 with no body on failure.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    [ApiController]
    [Route("api/{databaseId:int}/udfvalues")]
    public class CustomUserDefinedFieldValueApiController : ControllerBase
    {
        private readonly ICustomUserDefinedFieldValueRepository _customUserDefinedFieldValueRepository;
        private readonly IUserDefinedValueSaveManager _userDefinedValueSaveManager;

        public CustomUserDefinedFieldValueApiController(
            ICustomUserDefinedFieldValueRepository customUserDefinedFieldValueRepository,
            IUserDefinedValueSaveManager userDefinedValueSaveManager)
        {
            _customUserDefinedFieldValueRepository = customUserDefinedFieldValueRepository;
            _userDefinedValueSaveManager = userDefinedValueSaveManager;
        }

        [HttpPost, Route("{objectId:int}")]
        public async Task<IActionResult> PostAsync(int objectId, [FromBody] IEnumerable<UdfValueRequest> udfValues)
        {
            var dataValues = new List<CustomUserDefinedFieldValue>();
            // An empty list returns true straight away, so the repository is never called with
            // nothing to save.
            if (!udfValues.Any())
            {
                return Ok(true);
            }

            // Requests are converted one after another with sequential awaits, and the entities
            // are collected in the same order as the incoming list.
            foreach (var udfRequest in udfValues)
            {
                var dataValue = await _userDefinedValueSaveManager.GetUdfValueAsync(objectId, udfRequest).ConfigureAwait(false);
                dataValues.Add(dataValue);
            }

            // All values are saved in one call, and a false result is turned into the BadRequest
            // below.
            var result = await _customUserDefinedFieldValueRepository.SaveValuesAsync(dataValues).ConfigureAwait(false);

            if (result)
            {
                return Ok(true);
            }
            else
            {
                return BadRequest();
            }
        }

        [HttpPut, Route("{objectId:int}")]
        public async Task<IActionResult> PutAsync(int objectId, [FromBody] IEnumerable<UdfValueRequest> udfValues)
        {
            // PUT passes the raw requests on, and the manager does both the conversion and the
            // saving.
            var success = await _userDefinedValueSaveManager.UpdateAsync(objectId, udfValues).ConfigureAwait(false);

            if (success)
            {
                return Ok(true);
            }
            else
            {
                return BadRequest();
            }
        }
    }
}
