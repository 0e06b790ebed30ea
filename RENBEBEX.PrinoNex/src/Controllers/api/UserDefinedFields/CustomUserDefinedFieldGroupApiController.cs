/*
 * Exposes custom user defined field groups for one object type over HTTP. Reads cover the group
 * list, group details, the fields of a group and those fields' values on one object, while add,
 * update, delete and the name check require the Configuration role. Data comes from the group
 * repository or from the group and field managers, and AutoMapper turns it into response models
 * before it is returned as Ok. A group id of 0 stands for fields in no group.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    /// <summary>
    /// The objectType segment is constrained to an int and binds to the ObjectType parameter of
    /// each action that declares one; databaseId is matched by the route but no action here takes
    /// it.
    /// </summary>
    [Route("api/{databaseId:int}/customuserdefinedfieldgroups/{objectType:int}/groups")]
    [ApiController]
    public class CustomUserDefinedFieldGroupApiController : ControllerBase
    {
        private readonly ICustomUserDefinedFieldGroupRepository _customUserDefinedFieldGroupRepository;
        private readonly ICustomUserDefinedFieldRepository _customUserDefinedFieldRepository;
        private readonly IMapper _mapper;
        private readonly ICustomUserDefinedFieldTypeRepository _customUserDefinedFieldTypeRepository;
        private readonly ICustomUserDefinedFieldValueRepository _customUserDefinedFieldValueRepository;
        private readonly ICustomUserDefinedFieldGroupManager _customUserDefinedFieldGroupManager;
        private readonly ICustomUserDefinedFieldManager _customUserDefinedFieldManager;

        public CustomUserDefinedFieldGroupApiController(ICustomUserDefinedFieldGroupRepository customUserDefinedFieldGroupRepository,
            ICustomUserDefinedFieldRepository customUserDefinedFieldRepository,
            ICustomUserDefinedFieldTypeRepository customUserDefinedFieldTypeRepository,
            ICustomUserDefinedFieldValueRepository customUserDefinedFieldValueRepository,
            IMapper mapper, 
            ICustomUserDefinedFieldGroupManager customUserDefinedFieldGroupManager, 
            ICustomUserDefinedFieldManager customUserDefinedFieldManager)
        {
            _customUserDefinedFieldGroupRepository = customUserDefinedFieldGroupRepository;
            _customUserDefinedFieldRepository = customUserDefinedFieldRepository;
            _mapper = mapper;
            _customUserDefinedFieldTypeRepository = customUserDefinedFieldTypeRepository;
            _customUserDefinedFieldValueRepository = customUserDefinedFieldValueRepository;
            _customUserDefinedFieldGroupManager = customUserDefinedFieldGroupManager;
            _customUserDefinedFieldManager = customUserDefinedFieldManager;
        }

        /// <summary>
        /// Gets all the custom user defined field groups in the database.
        /// </summary>
        [HttpGet("")]
        public async Task<IActionResult> GetAllGroupsAsync(ObjectType objectType)
        {
            var groups = await _customUserDefinedFieldGroupRepository.GetForObjectTypeAsync(objectType).ConfigureAwait(false);

            // Each group is mapped to a key-value pair of int and string, so this action returns a
            // light list rather than full group data.
            var result = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(groups);
            return Ok(result);
        }

        [HttpGet, Route("details")]
        public async Task<IActionResult> GetAllDetailsAsync(ObjectType objectType)
        {
            // Unlike GetAllGroupsAsync, this reads through the group manager and maps to the full
            // group response model.
            var groups = await _customUserDefinedFieldGroupManager.GetForObjectTypeAsync(objectType).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<CustomUserDefinedFieldGroupResponse>>(groups));
        }

        [HttpGet, Route("{groupId:int}/udfs")]
        public async Task<IActionResult> GetUdfsForGroupAsync(ObjectType objectType, int groupId)
        {
            var types = await _customUserDefinedFieldTypeRepository.GetAsync().ConfigureAwait(false);

            IEnumerable<BOL.Domain.UserDefinedFields.CustomUserDefinedField> udfs;
            // A groupId of 0 means fields that belong to no group, so the ungrouped lookup for the
            // object type replaces the per-group lookup.
            if (groupId == 0)
            {
                udfs = await _customUserDefinedFieldManager.GetUngroupedForObjectTypeAsync(objectType).ConfigureAwait(false);
            }
            else
            {
                udfs = await _customUserDefinedFieldManager.GetForGroupAsync(groupId).ConfigureAwait(false);
            }
            var udfResponses = _mapper.Map<IEnumerable<CustomUserDefinedFieldResponse>>(udfs);
            // Group membership is filled in after mapping, with one awaited repository call per
            // field in sequence, so a group of n fields costs n extra round trips.
            foreach (var udf in udfResponses)
            {
                udf.Groups.AddRange(await _customUserDefinedFieldRepository.GetGroupsAsync(udf.Id).ConfigureAwait(false));
            }
            return Ok(udfResponses);
        }

        [Route("{groupId:int}/{objectId:int}/udfs/values"), HttpGet]
        public async Task<IActionResult> GetWithValuesAsync(ObjectType objectType, int objectId, int groupId)
        {
            var types = await _customUserDefinedFieldTypeRepository.GetAsync().ConfigureAwait(false);

            IEnumerable<BOL.Domain.UserDefinedFields.CustomUserDefinedField> udfs;
            if (groupId == 0)
            {
                udfs = await _customUserDefinedFieldManager.GetUngroupedForObjectTypeAsync(objectType).ConfigureAwait(false);
            }
            else
            {
                udfs = await _customUserDefinedFieldManager.GetForGroupAsync(groupId).ConfigureAwait(false);
            }
            // All values of this object for the listed field ids are read in one call and then
            // matched to each field in memory below.
            var udfIds = udfs.Select(x => x.Id).ToList();
            var values = await _customUserDefinedFieldValueRepository.GetValuesAsync(objectId, udfIds).ConfigureAwait(false);
            var udfResponses = _mapper.Map<IEnumerable<UserDefinedFieldWithValuesResponse>>(udfs);
            foreach (var udf in udfResponses)
            {
                // SingleOrDefault throws if two values share this UdfId, so at most one value per
                // field may come back for the object; with none, the response keeps what the
                // mapper set.
                var value = values.Where(x => x.UdfId == udf.Id).SingleOrDefault();
                if (value != null)
                {
                    udf.Choice = value.UdfChoice != null ? value.UdfChoice.Value : (int?)null;
                    udf.Value = value.TextValue;
                    udf.Date = value.DateValue != null ? value.DateValue.Value : (DateTime?)null;

                    // Text wins when present; otherwise the number is formatted in the current
                    // culture, so 1.5 becomes "1.5" under en-US and "1,5" under de-DE, and Value
                    // ends null when neither exists.
                    if (string.IsNullOrWhiteSpace(value.TextValue))
                    {
                        udf.Value = value.NumberValue != null ? value.NumberValue.Value.ToString(CultureInfo.CurrentCulture) : null;
                    }
                }
            }

            return Ok(udfResponses);
        }

        [HttpPost, RoleAuthorize(BOL.Domain.Enums.Security.Role.Configuration)]
        [Route("")]
        public async Task<IActionResult> AddAsync([FromBody] CustomUserDefinedFieldGroupRequest request)
        {
            var udf = _mapper.Map<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldGroup>(request);
            // The field list from the request goes to the manager apart from the mapped group, and
            // the id the manager returns is the response body.
            var id = await _customUserDefinedFieldGroupManager.AddAsync(udf, request.UserDefinedFields).ConfigureAwait(false);
            return Ok(id);
        }

        [HttpPut, Route("{id:int}"), RoleAuthorize(BOL.Domain.Enums.Security.Role.Configuration)]
        public async Task<IActionResult> UpdateAsync([FromBody] CustomUserDefinedFieldGroupRequest request)
        {
            var udf = _mapper.Map<BOL.Domain.UserDefinedFields.CustomUserDefinedFieldGroup>(request);
            await _customUserDefinedFieldGroupManager.UpdateAsync(udf, request.UserDefinedFields).ConfigureAwait(false);
            return Ok();
        }

        [HttpDelete, Route("{id:int}"), RoleAuthorize(BOL.Domain.Enums.Security.Role.Configuration)]
        public async Task<IActionResult> DeleteAsync(int id)
        {
            // Deletion goes straight to the repository rather than through the group manager that
            // add and update use.
            await _customUserDefinedFieldGroupRepository.DeleteAsync(id).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost, Route("validatename"), RoleAuthorize(BOL.Domain.Enums.Security.Role.Configuration)]
        public async Task<IActionResult> ValidateNameAsync(ObjectType objectType, [FromBody] ValidateObjectRequest request)
        {
            // The name is trimmed before the lookup, so " Sales " and "Sales" match the same
            // group; a null Name throws here.
            var existingObject = await _customUserDefinedFieldGroupRepository.GetByNameAsync(objectType, request.Name.Trim()).ConfigureAwait(false);
            if (existingObject != null)
            {
                // A match reports its id with IsDeleted set to false, while the no-match reply
                // leaves ExistingObjectId and IsDeleted at their defaults.
                return Ok(new ObjectExistsResponse() { ExistingObjectId = existingObject.Id, Exists = true, IsDeleted = false });
            }
            return Ok(new ObjectExistsResponse() { Exists = false });
        }
    }
}
