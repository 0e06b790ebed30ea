/*
 * Serves HTTP endpoints for user-defined field groups of one object type. They cover listing
 * groups, listing the fields in a group, returning fields together with one object's stored
 * values, and create, update, delete and name checks. A groupId of 0 in the UDF routes selects the
 * fields that belong to no group. Repository rows are mapped to response models, and type names,
 * group lists and values are then filled in on each mapped item. Update and delete first load the
 * group and reject missing ids with "UDFGroupDoesNotExist".
 */
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Api.Response.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    /// <summary>
    /// objectType is an integer in the route. Some actions bind it as int and others as the
    /// ObjectType enum.
    /// </summary>
    [Route("api/{databaseId:int}/userdefinedfieldgroups/{objectType:int}/groups")]
    [ApiController]
    [UnchangedCase]
    public class UserDefinedFieldGroupApiController : ControllerBase
    {
        private readonly IUserDefinedFieldGroupRepository _userDefinedFieldGroupRepository;
        private readonly IUserDefinedFieldRepository _userDefinedFieldRepository;
        private readonly IMapper _mapper;
        private readonly IUDFTypeRepository _udfTypeRepository;
        private readonly ICheckNameManager _checkNameManager;
        private readonly IUdfValueRepository _udfValueRepository;
        public UserDefinedFieldGroupApiController(IUserDefinedFieldGroupRepository userDefinedFieldGroupRepository,
            IUserDefinedFieldRepository userDefinedFieldRepository,
            IUDFTypeRepository udfTypeRepository,
            IUdfValueRepository udfValueRepository,
            IMapper mapper,
            ICheckNameManager checkNameManager)
        {
            _userDefinedFieldGroupRepository = userDefinedFieldGroupRepository;
            _userDefinedFieldRepository = userDefinedFieldRepository;
            _mapper = mapper;
            _udfTypeRepository = udfTypeRepository;
            _checkNameManager = checkNameManager;
            _udfValueRepository = udfValueRepository;
        }
        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetAllGroups(int objectType)
        {
            // Both this action and Get run the same query. This one maps each group to a key/value
            // pair for lightweight lists.
            var groupsObject = await _userDefinedFieldGroupRepository.GetAllGroupsObjectTypeIdAsync(objectType).ConfigureAwait(false);
            var keyValuePairs = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(groupsObject);
            return Ok(keyValuePairs);

        }
        [HttpGet]
        [Route("details")]
        public async Task<IActionResult> Get(int objectType)
        {
            var allGroups = await _userDefinedFieldGroupRepository.GetAllGroupsObjectTypeIdAsync(objectType).ConfigureAwait(false);
            var groupsResponse = _mapper.Map<IEnumerable<UserDefinedFieldGroupResponse>>(allGroups);
            return Ok(groupsResponse);
        }

        [HttpGet]
        [Route("{groupId:int}/udfs")]
        public async Task<IActionResult> GetUdfsForGroup(ObjectType objectType, int groupId)
        {
            var types = await _udfTypeRepository.GetUdfTypesAsync().ConfigureAwait(false);

            // A groupId of 0 returns the object type's ungrouped fields instead of a group's
            // members.
            var udfGroups = groupId == 0 ?
                await _userDefinedFieldRepository.GetUngroupedUDFsByObjectTypeAsync(objectType).ConfigureAwait(false) :
                await _userDefinedFieldRepository.GetUdfsForGroupAsync(groupId).ConfigureAwait(false);
            var udfResponses = _mapper.Map<IEnumerable<UserDefinedFieldResponse>>(udfGroups);
            foreach (var udf in udfResponses)
            {
                // The type name is resolved from TypeId against the full type list. It is null
                // when no type matches, and SingleOrDefault throws if two types share the id.
                udf.Type = types.Where(x => x.Id == udf.TypeId).Select(y => y.Name).SingleOrDefault();
                // Each field's group list needs one repository call, so a group of 20 fields makes
                // 20 extra calls.
                udf.Groups = await _userDefinedFieldRepository.GetUdfGroupsAsync(udf.Id).ConfigureAwait(false);
            }
            return Ok(udfResponses);
        }
        [Route("{groupId:int}/{objectId:int}/udfs/values")]
        [HttpGet]
        public async Task<IActionResult> GetWithValues(ObjectType objectType, int objectId, int groupId)
        {
            var types = await _udfTypeRepository.GetUdfTypesAsync().ConfigureAwait(false);
            IEnumerable<UserDefinedField> udfs;

            if (groupId == 0)
            {
                udfs = await _userDefinedFieldRepository.GetUngroupedUDFsByObjectTypeAsync(objectType).ConfigureAwait(false);
            }
            else
            {
                udfs = await _userDefinedFieldRepository.GetUdfsForGroupAsync(groupId).ConfigureAwait(false);
            }
            var udfIds = udfs.Select(x => x.Id).ToList();
            // Values for every listed field are loaded for the object in one call and then matched
            // to fields by UdfId below.
            var udfValues = await _udfValueRepository.GetValuesAsync(objectId, udfIds).ConfigureAwait(false);
            var udfResponses = _mapper.Map<IEnumerable<UserDefinedFieldWithValuesResponse>>(udfs);
            foreach (var udf in udfResponses)
            {
                udf.Type = types.Where(x => x.Id == udf.TypeId).Select(y => y.Name).SingleOrDefault();
                // A field with no stored value keeps its mapped defaults. More than one value for
                // the same field makes SingleOrDefault throw.
                var udfValue = udfValues.Where(x => x.UdfId == udf.Id).SingleOrDefault();
                if (udfValue is not null)
                {
                    //nullable numbers being cast to ints is bad
                    udf.Choice = udfValue.UdfChoice ?? (int?) null;
                    udf.Value = udfValue.TextValue;
                    udf.Date = udfValue.DateValue ?? (DateTime?) null;
                    // Text wins over number: with blank text, the number is formatted in the
                    // current culture. For example, 2.5 becomes "2.5" under en-US and "2,5" under
                    // de-DE. With both blank, Value ends up null.
                    if (string.IsNullOrWhiteSpace(udfValue.TextValue))
                    {
                        udf.Value = udfValue.NumberValue?.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    }
                }
            }
            return Ok(udfResponses);
        }
        [HttpGet]
        [Route("{id:int}/details/udfs")]
        public async Task<IActionResult> GetSelectedAndUnselectedForGroup(ObjectType objectType, int id)
        {
            // Builds both lists for a group editor: members of the group, and every other field of
            // the object type.
            var allUfds = await _userDefinedFieldRepository.GetUDFsByObjectTypeAsync(objectType).ConfigureAwait(false);
            var selectedUfds = await _userDefinedFieldRepository.GetUdfsForGroupAsync(id).ConfigureAwait(false);

            var udfResponses = _mapper.Map<IEnumerable<UserDefinedFieldResponse>>(selectedUfds).ToList();
            var unselectedUdfs = _mapper.Map<IEnumerable<UserDefinedFieldResponse>>(allUfds).ToList();

            // Fields are excluded by Id. For example, all {1,2,3} with selected {2} leaves
            // unselected {1,3}.
            unselectedUdfs.RemoveAll(x => udfResponses.Select(y => y.Id).Contains(x.Id));

            var result = new UserDefinedFieldSelectionListResponse() { SelectedUdfs = udfResponses, UnSelectedUdfs = unselectedUdfs };
            return Ok(result);
        }

        [Route("")]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] UserDefinedFieldGroupRequest userDefinedGroupRequest)
        {
            var group = _mapper.Map<UserDefinedFieldGroup>(userDefinedGroupRequest);
            var result = await _userDefinedFieldGroupRepository.SaveUdfGroupAsync(group).ConfigureAwait(false);
            // An Id of 0 on the saved group is the signal for a failed save and produces a 400.
            if (result.Id != 0)
            {
                var response = _mapper.Map<UserDefinedFieldGroupResponse>(result);
                return Ok(response);
            }
            else
            {
                return BadRequest();
            }
        }

        [Route("{id:int}")]
        [HttpPut]
        public async Task<IActionResult> Put(int id, [FromBody] UserDefinedFieldGroupRequest userDefinedGroupRequest)
        {
            var existingUdf = await _userDefinedFieldGroupRepository.GetGroupByIdAsync(id).ConfigureAwait(false);
            if (existingUdf is null)
            {
                return BadRequest("UDFGroupDoesNotExist");
            }

            var udfUpdate = _mapper.Map<UserDefinedFieldGroup>(userDefinedGroupRequest);
            // The route id overrides any id mapped from the body, so the URL decides which group
            // is updated.
            udfUpdate.Id = id;
            var response = await _userDefinedFieldGroupRepository.UpdateUdfGroupAsync(udfUpdate).ConfigureAwait(false);
            
            if (response is not null)
            {
                // The repository result is returned as-is, not mapped to
                // UserDefinedFieldGroupResponse as Post does. A null result becomes a 400.
                return Ok(response);
            }
            else
            {
                return BadRequest();
            }
        }

        [Route("{id:int}")]
        [HttpDelete]
        public async Task<IActionResult> Delete(int id)
        {
            var existingUdf = await _userDefinedFieldGroupRepository.GetGroupByIdAsync(id).ConfigureAwait(false);  
            if(existingUdf is null)
            {
                return BadRequest("UDFGroupDoesNotExist");
            }
            // The group is taken off obligations before the group itself is deleted.
            var removedGroups = await _userDefinedFieldGroupRepository.RemoveGroupFromObligationsAsync(id).ConfigureAwait(false);

            var response = await _userDefinedFieldGroupRepository.DeleteUdfGroupAsync(id).ConfigureAwait(false);

            if (response)
            {
                // On success the deleted id is echoed back. A false result from the repository
                // gives a 400.
                return Ok(id);
            }
            else
            {
                return BadRequest();
            }
        }

        [HttpPost]
        [Route("validatename")]
        public async Task<IActionResult> ValidateName(ObjectType objectType, [FromBody] string name)
        {
            var result = await _checkNameManager.CheckForUDFGroupNameAsync(objectType, name).ConfigureAwait(false);
            // Answers true only when the check returns 0 for this name and object type.
            return Ok(result == 0);
        }
    }
}
