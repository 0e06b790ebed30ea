using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    /// <summary>
    /// The databaseId route segment constrains the URL to an integer but is not bound by any action
    /// here.
    /// </summary>
    [ApiController]
    [Route("api/{databaseId:int}/udfvalues")]
    [UnchangedCase]
    public class UDFValueApiController : ControllerBase
    {
        readonly IUdfValueRepository _udfValueRepository;
        readonly IUserDefinedValueSaveManager _userDefinedValueSaveManager;

        public UDFValueApiController(IUdfValueRepository udfValueRepository,
          IUserDefinedValueSaveManager userDefinedValueSaveManager)
        {
            _udfValueRepository = udfValueRepository;
            _userDefinedValueSaveManager = userDefinedValueSaveManager;
        }

        /// <summary>
        /// Call this the first time a user defined value - create
        /// </summary>
        /// <param name="objectId">DataId of the object</param>
        /// <param name="udfValues">JSON request list of the types and values.</param>
        /// <returns><see cref="OkResult">HTTP response, Status: 200 (OK) or Status: 500 (Internal Server Error)</see></returns>
        [HttpPost]
        [Route("{objectId:int}")]
        public async Task<IActionResult> Post(int objectId, [FromBody] IEnumerable<UdfValueRequest> udfValues)
        {
            var dataValues = new List<UdfValue>();
            // An empty list returns success without calling the repository, so nothing is saved.
            if (!udfValues.Any()) return Ok(true);

            // Values are resolved one at a time in request order; each await completes before the
            // next request item is read.
            foreach (var udfValueRequest in udfValues)
            {
                UdfValue value = await _userDefinedValueSaveManager.GetUdfValueAsync(objectId, udfValueRequest).ConfigureAwait(false);
                dataValues.Add(value);
            }

            // All resolved values are saved in one call, after every item has been built.
            var saveSuccess = await _udfValueRepository.SaveUdfValuesAsync(dataValues).ConfigureAwait(false);

            if (saveSuccess) return Ok(true);
            // A false save result becomes 400 Bad Request rather than a server error.
            return BadRequest();
        }

        /// <summary>
        /// Performs an update of all user defined field values for an iven object.
        /// </summary>
        /// <param name="objectId">DataId of the object</param>
        /// <param name="udfValues">JSON request list of the types and values.</param>
        /// <returns><see cref="OkResult">HTTP response, Status: 200 (OK) or Status: 500 (Internal Server Error)</see></returns>
        [HttpPut]
        [Route("{objectId:int}")]
        public async Task<IActionResult> Put(int objectId, [FromBody] IEnumerable<UdfValueRequest> udfValues)
        {
            // Update of all values is delegated to the manager, including handling of an empty
            // list.
            var saveSuccess = await _userDefinedValueSaveManager.UpdateAsync(objectId, udfValues).ConfigureAwait(false);
            if (saveSuccess) return Ok(true);
            return BadRequest();
        }
    }
}
