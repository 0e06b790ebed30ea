/*
 * Manages user groups through the group manager and keeps each group's object-access record in
 * step with the group. That record is keyed on the group's Guid as a string. Add and update map
 * the request to a UserGroup, save it with the caller's principalities, and reload the group to
 * get its Guid. Only then do they save any object access supplied with the request under that
 * Guid. Delete runs in the other direction: it loads the group, removes its object access, then
 * deletes the group. The reads return one group, all groups as pairs or detailed responses, a
 * group's databases, and a name check.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Users;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Users;
using Microsoft.AspNetCore.Mvc;
using Role = RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.PrinoNex.Controllers.api.Users
{
    [ApiController]
    [Route("api/usergroups")]
    [IgnoreDatabaseValidation]
    public class UserGroupApiController : ControllerBase
    {
        #region Fields

        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IMapper _mapper;
        private readonly IUserGroupDatabaseRepository _userGroupDatabaseRepository;
        private readonly IUserGroupManager _userGroupManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        #endregion

        #region Constructor

        public UserGroupApiController(IObjectAccessManager objectAccessManager, IMapper mapper, IUserGroupDatabaseRepository userGroupDatabaseRepository, IUserGroupManager userGroupManager, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _objectAccessManager = objectAccessManager;
            _mapper = mapper;
            _userGroupDatabaseRepository = userGroupDatabaseRepository;
            _userGroupManager = userGroupManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        #endregion

        #region Methods

        [HttpPost("")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> AddAsync(UserGroupSaveRequest request)
        {
            UserGroup userGroup = _mapper.Map<UserGroup>(request);

            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            int groupId = await _userGroupManager.AddAsync(userGroup, userPrincipalities).ConfigureAwait(false);
            // The reload is needed because the manager returns only the int id, while object
            // access is keyed by the group's Guid.
            UserGroup updatedUserGroup = await _userGroupManager.GetAsync(groupId).ConfigureAwait(false);

            //Save Object Access
            if (request.ObjectAccess != null)
            {
                ObjectAccess objectAccess = _mapper.Map<ObjectAccess>(request.ObjectAccess);
                // PrincipalityObjectId holds the Guid as a string. UpdateAsync and DeleteAsync use
                // the same Guid.ToString() form, so all three reach the same record.
                objectAccess.PrincipalityObjectId = updatedUserGroup.Guid.ToString();
                // The group is already stored when this runs. If this save throws, the request
                // fails and the new group stays in place without its access settings.
                await _objectAccessManager.SaveAsync(objectAccess, userPrincipalities).ConfigureAwait(false);
            }

            return Ok(groupId);
        }

        /// <summary>
        /// The group that is updated, reloaded and returned is the one whose Id is set by mapping
        /// the request body. The {id} route segment only selects this action.
        /// </summary>
        [HttpPut("{id:int}")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> UpdateAsync(UserGroupSaveRequest request)
        {
            UserGroup saveGroup = _mapper.Map<UserGroup>(request);

            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _userGroupManager.UpdateAsync(saveGroup, userPrincipalities).ConfigureAwait(false);
            // The reload supplies the stored Guid for the object-access key, because the mapped
            // saveGroup is not read for it.
            UserGroup savedGroup = await _userGroupManager.GetAsync(saveGroup.Id).ConfigureAwait(false);

            //Save Object Access
            if (request.ObjectAccess != null)
            {
                ObjectAccess objectAccess = _mapper.Map<ObjectAccess>(request.ObjectAccess);
                objectAccess.PrincipalityObjectId = savedGroup.Guid.ToString();
                await _objectAccessManager.SaveAsync(objectAccess, userPrincipalities).ConfigureAwait(false);
            }

            return Ok(saveGroup.Id);
        }

        [HttpDelete]
        [Route("{id:int}")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> DeleteAsync(int id)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The group is loaded first because removing its object access needs its Guid. Object
            // access is removed before the group itself is deleted.
            UserGroup userGroup = await _userGroupManager.GetAsync(id).ConfigureAwait(false);
            //Remove Object Access
            await _objectAccessManager.DeleteAsync(Principality.UserGroup, userGroup.Guid.ToString(), userPrincipalities).ConfigureAwait(false);

            await _userGroupManager.DeleteAsync(userGroup, userPrincipalities).ConfigureAwait(false);
            // The action has no branch that returns false, so it returns true once both deletions
            // complete.
            return Ok(true);
        }

        [HttpGet("{id:int}")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> GetAsync(int id)
        {
            UserGroup userGroup = await _userGroupManager.GetAsync(id).ConfigureAwait(false);
            return Ok(_mapper.Map<UserGroupResponse>(userGroup));
        }

        [HttpGet("{userGroupId:int}/databases")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> GetAssignedDatabasesAsync(int userGroupId)
        {
            // The repository is queried with the group id alone, and its pairs are returned
            // unchanged.
            IEnumerable<KeyValuePair<int, string>> databases = await _userGroupDatabaseRepository.GetForAsync(userGroupId).ConfigureAwait(false);
            return Ok(databases);
        }

        /// <summary>
        /// Unlike the other actions, this one is gated by the User feature code instead of the
        /// Administrator role, and it exposes only id/name pairs.
        /// </summary>
        [HttpGet("")]
        [FeatureAuthorize(FeatureCode.User)]
        public async Task<IActionResult> GetAllAsync()
        {
            IEnumerable<UserGroup> userGroups = await _userGroupManager.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(userGroups));
        }

        [HttpGet("detailed")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> GetAllDetailedAsync()
        {
            IEnumerable<UserGroup> userGroups = await _userGroupManager.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<UserGroupResponse>>(userGroups));
        }

        /// <summary>
        /// This action has no role or feature attribute. Unlike the sample-type check, a match here
        /// is always reported with IsDeleted = false.
        /// </summary>
        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            ObjectExistsResponse objectExists = new ObjectExistsResponse();
            // Only the request's Name is passed to the lookup, and a null result means no group
            // has that name.
            UserGroup userGroup = await _userGroupManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            if (userGroup != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = userGroup.Id;
                objectExists.IsDeleted = false;
            }
            else
            {
                objectExists.Exists = false;
            }
            return Ok(objectExists);
        }
        #endregion
    }
}
