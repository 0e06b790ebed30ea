/*
 * Serves HTTP endpoints, scoped by a database id in the route, for reading and maintaining custom
 * user-defined field definitions and for reading a single object's stored values. Requests are
 * mapped to domain objects with AutoMapper and passed on, and results are mapped to response
 * models on the way out. Adding and updating go through the manager, while reordering, deletion,
 * name checks and ungrouped listing call the repository directly. Every endpoint that changes data
 * or checks a name requires the DatabaseAdministrator role. GetWithValuesAsync loads the
 * definitions for an object type first, then fetches only the values that match those definition
 * ids and overlays them onto the responses.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    [ApiController]
    [Route("api/{databaseId:int}/customuserdefinedfields")]
    public class CustomUserDefinedFieldApiController : ControllerBase
    {
        private readonly ICustomUserDefinedFieldManager _customUserDefinedFieldManager;
        private readonly ICustomUserDefinedFieldRepository _customUserDefinedFieldRepository;
        /// <summary>
        /// Only GetWithValuesAsync uses the values repository, to load the values stored for one
        /// object.
        /// </summary>
        private readonly ICustomUserDefinedFieldValueRepository _udfValueRepository;
        private readonly AutoMapper.IMapper _mapper;

        public CustomUserDefinedFieldApiController(
            ICustomUserDefinedFieldManager customUserDefinedFieldManager,
            ICustomUserDefinedFieldRepository userDefinedFieldRepository,
            ICustomUserDefinedFieldValueRepository udfValueRepository,
            AutoMapper.IMapper mapper)
        {
            _customUserDefinedFieldManager = customUserDefinedFieldManager;
            _customUserDefinedFieldRepository = userDefinedFieldRepository;
            _udfValueRepository = udfValueRepository;
            _mapper = mapper;
        }

        [HttpGet("{objectType:int}/details")]
        public async Task<IActionResult> GetDetailsAsync(BOL.Domain.Enums.Objects.ObjectType objectType)
        {
            // The objectType route segment is limited to an int and bound to the ObjectType enum,
            // so a non-numeric segment does not match this route.
            var udfs = await _customUserDefinedFieldManager.GetForObjectTypeAsync(objectType).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<CustomUserDefinedFieldResponse>>(udfs));
        }

        [HttpGet("{id:int}")]
        public async Task<IActionResult> GetAsync(int id)
        {
            var udf = await _customUserDefinedFieldManager.GetAsync(id).ConfigureAwait(false);

            return Ok(_mapper.Map<CustomUserDefinedFieldResponse>(udf));
        }

        [RENBEBEX.PrinoNex.Attributes.RoleAuthorize(BOL.Domain.Enums.Security.Role.DatabaseAdministrator)]
        [HttpPost("")]
        public async Task<IActionResult> AddAsync(CustomUserDefinedFieldRequest userDefinedFieldRequest)
        {
            // The request body becomes a domain definition, and the id that the manager returns
            // for the new definition is sent back as the response body.
            var udf = _mapper.Map<BOL.Domain.UserDefinedFields.CustomUserDefinedField>(userDefinedFieldRequest);
            var udfId = await _customUserDefinedFieldManager.AddAsync(udf).ConfigureAwait(false);

            return Ok(udfId);
        }

        [RENBEBEX.PrinoNex.Attributes.RoleAuthorize(BOL.Domain.Enums.Security.Role.DatabaseAdministrator)]
        [HttpPut("{id:int}")]
        public async Task<IActionResult> UpdateAsync([FromBody] CustomUserDefinedFieldRequest userDefinedFieldRequest)
        {
            // The returned id is the one carried in the mapped body.
            var udf = _mapper.Map<BOL.Domain.UserDefinedFields.CustomUserDefinedField>(userDefinedFieldRequest);
            await _customUserDefinedFieldManager.UpdateAsync(udf).ConfigureAwait(false);

            return Ok(udf.Id);
        }

        [RENBEBEX.PrinoNex.Attributes.RoleAuthorize(BOL.Domain.Enums.Security.Role.DatabaseAdministrator)]
        [HttpPut("{objectType:int}/ordering")]
        public async Task<IActionResult> UpdateOrderAsync([FromBody] IEnumerable<int> orderedUdfIds)
        {
            // The ids are passed through in the order received, and their sequence in the list is
            // the ordering handed to the repository.
            await _customUserDefinedFieldRepository.UpdateOrderingAsync(orderedUdfIds).ConfigureAwait(false);

            return Ok();
        }

        [RENBEBEX.PrinoNex.Attributes.RoleAuthorize(BOL.Domain.Enums.Security.Role.DatabaseAdministrator)]
        [HttpDelete("{id:int}")]
        public async Task<IActionResult> DeleteAsync(int id)
        {
            await _customUserDefinedFieldRepository.DeleteAsync(id).ConfigureAwait(false);

            return Ok();
        }

        [RENBEBEX.PrinoNex.Attributes.RoleAuthorize(BOL.Domain.Enums.Security.Role.DatabaseAdministrator)]
        [HttpPost("{objectType:int}/validatename")]
        public async Task<IActionResult> ValidateNameAsync(BOL.Domain.Enums.Objects.ObjectType objectType, [FromBody] ValidateObjectRequest request)
        {
            // The name is trimmed so that leading or trailing spaces do not change the match, and
            // a null result means no definition of this object type uses the name.
            var udf = await _customUserDefinedFieldRepository.GetByNameAsync(objectType, request.Name.Trim()).ConfigureAwait(false);

            if (udf != null)
            {
                // IsDeleted is set to false here because this branch is reached only when the
                // lookup returned a record.
                return Ok(new Models.Responses.Objects.ObjectExistsResponse()
                {
                    ExistingObjectId = udf.Id,
                    Exists = true,
                    IsDeleted = false
                });
            }

            // Only Exists is set, so ExistingObjectId and IsDeleted keep their default values.
            return Ok(new Models.Responses.Objects.ObjectExistsResponse() { Exists = false });
        }

        [HttpGet("{objectType:int}/values/{objectId:int}")]
        public async Task<IActionResult> GetWithValuesAsync(BOL.Domain.Enums.Objects.ObjectType objectType, int objectId)
        {
            var udfs = await _customUserDefinedFieldManager.GetForObjectTypeAsync(objectType).ConfigureAwait(false);
            // The ids limit the value query to fields defined for this object type.
            var udfIds = udfs.Select(x => x.Id).ToList();
            var udfValues = await _udfValueRepository.GetValuesAsync(objectId, udfIds).ConfigureAwait(false);
            
            // The definitions are mapped first and the values are then written onto the response
            // objects. A definition with no stored value keeps whatever the mapper produced.
            var result = _mapper.Map<IEnumerable<UserDefinedFieldWithValuesResponse>>(udfs);
            foreach (var udf in result)
            {
                // SingleOrDefault returns null when no value row matches and throws
                // InvalidOperationException if two rows share the same UdfId.
                var udfValue = udfValues.Where(x => x.UdfId == udf.Id).SingleOrDefault();
                if (udfValue != null)
                {
                    udf.Choice = udfValue.UdfChoice == null ? null : udfValue.UdfChoice;
                    udf.Value = udfValue.TextValue;
                    udf.Date = udfValue.DateValue == null ? null : udfValue.DateValue;

                    // When there is no text value, the numeric value is returned as the value.
                    if (string.IsNullOrWhiteSpace(udfValue.TextValue))
                    {
                        // A null, empty or whitespace-only TextValue is replaced by the number
                        // formatted in the server's current culture. For example, NumberValue 12.5
                        // gives "12.5" under en-US and "12,5" under de-DE. With no number either,
                        // Value becomes null.
                        udf.Value = udfValue.NumberValue.HasValue
                            ? udfValue.NumberValue.Value.ToString(System.Globalization.CultureInfo.CurrentCulture)
                            : null;
                    }
                }
            }

            return Ok(result);
        }

        [HttpGet("{objectType:int}/ungrouped")]
        public async Task<IActionResult> GetUngroupedAsync(BOL.Domain.Enums.Objects.ObjectType objectType)
        {
            // Ungrouped definitions come straight from the repository and do not go through the
            // manager.
            var udfs = await _customUserDefinedFieldRepository.GetUngroupedForObjectTypeAsync(objectType).ConfigureAwait(false);
            var udfResponses = _mapper.Map<IEnumerable<CustomUserDefinedFieldResponse>>(udfs);

            return Ok(udfResponses);
        }
    }
}
