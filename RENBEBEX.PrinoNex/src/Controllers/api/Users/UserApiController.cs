/*
 * Serves the api/users endpoints for managing users: reading one user with role, groups, features,
 * package and databases; creating and updating users; listing active, deleted, inactive and
 * desktop users; and the lock, deactivate, activate, delete and restore actions. Most actions get
 * the acting user from IUserPrincipalityFactory.GetPrincipalities() with no argument, use
 * AutoMapper to turn requests into domain objects, and hand the work to the injected managers and
 * repositories. The controller keeps no state of its own between requests. Creation has a fixed
 * order: the profile is written first, because features, databases and object access all need the
 * new user id.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Models.Requests.Users;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Users;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Users {
    /// <summary>
    /// Most actions require the Admin role, and GetAllAsync requires the USER_ADMIN feature. The
    /// configuration, passwordRules and validatename actions have no role or feature attribute of
    /// their own.
    /// </summary>
    [Route("api/users")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class UserApiController : ControllerBase {
        private readonly IUserEditingManager _userEditingManager;
        private readonly IMapper _mapper;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IUserDatabaseRepository _userDatabaseRepository;
        private readonly IUserManager _userManager;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        private readonly IRoleManager _roleManager;
        /// <summary>
        /// Despite its name, this field holds the IUserFeatureManager, which supplies a user's
        /// features and package and fills roles and packages into the configuration response.
        /// </summary>
        private readonly IUserFeatureManager _userViewModelManager;
        private readonly IUserGroupManager _userGroupManager;
        private readonly IAuthenticationHelperService _authenticationHelperService;
        private readonly IAppSettings _appSettings;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IUserAuditManager _userAuditManager;

        /// <summary>
        /// Every dependency comes from dependency injection and is stored as it is, with no null
        /// checks.
        /// </summary>
        public UserApiController(
            IUserEditingManager userEditingManager,
            IMapper mapper,
            IObjectAccessManager objectAccessManager,
            IUserDatabaseRepository userDatabaseRepository,
            IUserPrincipalityFactory userPrincipalityFactory,
            IUserManager userManager,
            IUserFeatureAccessManager userFeatureAccessManager,
            IUserPersonalSettingsRepository userPersonalSettingsRepository,
            IRoleManager roleManager,
            IUserFeatureManager userViewModelManager,
            IUserGroupManager userGroupManager,
            IAuthenticationHelperService authenticationHelperService,
            IAppSettings appSettings,
            IUserGroupRepository userGroupRepository,
            IUserAuditManager userAuditManager) {
            _userEditingManager = userEditingManager;
            _mapper = mapper;
            _objectAccessManager = objectAccessManager;
            _userDatabaseRepository = userDatabaseRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _userManager = userManager;
            _userFeatureAccessManager = userFeatureAccessManager;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _roleManager = roleManager;
            _userViewModelManager = userViewModelManager;
            _userGroupManager = userGroupManager;
            _authenticationHelperService = authenticationHelperService;
            _appSettings = appSettings;
            _userGroupRepository = userGroupRepository;
            _userAuditManager = userAuditManager;
        }


        [HttpGet("{userIdGuid}")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> GetAsync(string userIdGuid) {
            // Guid.Parse throws on a malformed route value, so a bad id ends in an exception
            // rather than in the NotFound below.
            Guid userGuid = Guid.Parse(userIdGuid);
            var user = await _userManager.GetUserAsync(userGuid).ConfigureAwait(false);
            if (user != null) {
                var userSettings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters {
                    UserId = userGuid
                }).ConfigureAwait(false);
                // The Admin member list is used only to work out IsLastAdmin further down.
                var allActiveAdminUsers = await _roleManager.GetUsersInRoleAsync("Admin").ConfigureAwait(false);
                // Only the first role's id is kept, and First() throws if the user has no role.
                var roleId = (await _roleManager.GetForUserAsync(userGuid).ConfigureAwait(false)).Select(x => x.Id).First();
                var userGroupIds = (await _userGroupManager.GetForUserAsync(userGuid).ConfigureAwait(false)).Select(x => x.Key);
                // Feature keys are cast straight to FeatureCode, so stored keys must match the
                // enum's numeric values.
                var features = (await _userViewModelManager.GetFeaturesForUserAsync(userGuid).ConfigureAwait(false)).Select(x => (FeatureCode)x.Key);
                // The user's single package key is cast to PackageCode in the same way.
                var package = (PackageCode)(await _userViewModelManager.GetFeaturePackageForUserAsync(userGuid).ConfigureAwait(false)).Key;
                // Only databases assigned directly to the user are read, and only their keys go
                // into the response.
                var databases = (await _userDatabaseRepository.GetDatabasesDirectlyAssignedToUserAsync(userGuid).ConfigureAwait(false)).Select(x => x.Key);

                // Site falls back to an empty string when the user has no personal settings row.
                // IsLastAdmin is true only when exactly one user holds Admin and that user has
                // this username. For example, if the sole admin is "ana" and "ana" is requested,
                // the flag is true; if there are two admins, it is false for both. IsCurrentUser
                // compares the username with the caller's identity name.
                var response = new UserResponse {
                    UserId = user.Id,
                    FirstName = user.FirstName,
                    LastName = user.Surname,
                    Email = user.Email,
                    UserName = user.Username,
                    Comment = user.Comment,
                    Site = userSettings == null ? string.Empty : userSettings.Site,
                    IsApproved = !user.Deactivated,
                    IsLockedOut = user.IsLockedOut,
                    IsLastAdmin = allActiveAdminUsers.Count() == 1 && allActiveAdminUsers.First().Username == user.Username,
                    IsCurrentUser = User.Identity != null && !string.IsNullOrEmpty(User.Identity.Name) && user.Username == User.Identity.Name,
                    RoleId = roleId,
                    Package = package,
                    Status = user.Status
                };

                // The lists are appended to, not assigned, so UserResponse must create these
                // collections itself.
                response.UserGroupIds.AddRange(userGroupIds);
                response.Features.AddRange(features);
                response.DatabaseIds.AddRange(databases);

                return Ok(response);
            }

            // Reached only when GetUserAsync returned null.
            return NotFound();
        }

        [HttpPost]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> CreateUserAsync(UserRequest userRequest) {
            // Called with no argument, the factory gives the principalities of the caller, and
            // they are recorded as the acting user on every write below.
            var actingUser = _userPrincipalityFactory.GetPrincipalities();
            // The request is mapped twice: once into the UserDetails wrapper and once into its
            // inner GatewayUser.
            var user = _mapper.Map<BOL.Domain.Users.UserDetails>(userRequest);
            user.User = _mapper.Map<BOL.Domain.Users.GatewayUser>(userRequest);
            user.Role = userRequest.RoleId;
            // Requested group ids are matched against the groups that exist, so unknown ids are
            // dropped without an error, and each kept group is stored as an id and name pair.
            var allUserGroups = (await _userGroupManager.GetAllAsync().ConfigureAwait(false)).Select(x => new KeyValuePair<int, string>(x.Id, x.Name));
            user.UserGroups.AddRange(allUserGroups.Where(x => userRequest.UserGroupIds.Contains(x.Key)).ToList());
            
            // Under Windows authentication or SSO, any mapped password is replaced with a
            // generated one; otherwise the mapped password is kept.
            if (_appSettings.AuthenticationMode == AuthenticationMode.Windows || _appSettings.EnableSSO) {
                user.Password = _userManager.GeneratePassword();
            }

            var response = await _userEditingManager.CreateProfileAndRolesAsync(user, actingUser).ConfigureAwait(false);

            // On failure, only the first message is returned, or null if there is none, and none
            // of the later steps run.
            if (!response.Success) {
                return BadRequest(response.Messages.FirstOrDefault());
            }

            // Features, databases and object access below need this new id, which is why they come
            // after the profile is created.
            var userId = response.Result.Id;
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities(userId);
            // The request carries one package, which is wrapped in a list to fit
            // UpdateFeaturesAsync.
            var packages = new List<PackageCode>() { userRequest.Package };
            var features = userRequest.Features;

            await _userEditingManager.UpdateFeaturesAsync(userPrincipalities, features, packages, actingUser).ConfigureAwait(false);

            // Databases are assigned one at a time in request order, each call awaited before the
            // next.
            foreach (int databaseId in userRequest.DatabaseIds) {
                await _userDatabaseRepository.AssignDatabaseToUserAsync(userId, databaseId, actingUser).ConfigureAwait(false);
            }

            // The request cannot know the new id yet, so the object access record is tied to it
            // here as a string before saving.
            var objectAccess = _mapper.Map<BOL.Domain.Security.ObjectAccess>(userRequest.ObjectAccess);
            objectAccess.PrincipalityObjectId = userId.ToString();
            await _objectAccessManager.SaveAsync(objectAccess, actingUser).ConfigureAwait(false);

            // Returns only the new user's id, not the full user.
            return Ok(response.Result.Id);
        }


        [HttpGet]
        [FeatureAuthorize(FeatureCode.USER_ADMIN)]
        public async Task<IActionResult> GetAllAsync() {
            // Internal users are left out, and the rest are mapped to id and name pairs.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<Guid, string>>>((await _userManager.GetUsersAsync().ConfigureAwait(false)).Where(u => !u.Internal)));
        }

        [HttpGet("active")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> GetActiveUsersAsync(bool excludeAdmin = false) {
            var filteredUsers = new List<UserResponse>();
            var activeUsers = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);

            foreach (var user in activeUsers) {
                var features = await _userFeatureAccessManager.GetUserFeatureAccessAsync(user.Id).ConfigureAwait(false);
                var userRoles = await _roleManager.GetForUserAsync(user.Id).ConfigureAwait(false);
                
                // Users whose feature access is passthrough only are left out of this list.
                if (!features.CanOnlyAccessPassthrough()) {
                    if (excludeAdmin) {
                        // With excludeAdmin set, a user is skipped if any of their roles is named
                        // like Role.Admin.
                        if (userRoles.Any(x => x.Name == Role.Admin.ToString())) {
                            continue;
                        }
                    }

                    var response = _mapper.Map<UserResponse>(user);
                    // Site is filled in from personal settings only when a settings row exists;
                    // otherwise it keeps its mapped value.
                    var settings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters { UserId = response.UserId }).ConfigureAwait(false);

                    if (settings != null) {
                        response.Site = settings.Site;
                    }

                    filteredUsers.Add(response);
                }
            }

            return Ok(filteredUsers.OrderBy(u => u.UserName));
        }

        [HttpGet("deleted")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> GetDeletedUsersAsync() {
            var filteredUsers = new List<UserResponse>();
            var deletedUsers = await _userManager.GetDeletedUsersAsync().ConfigureAwait(false);

            foreach (var user in deletedUsers) {
                var response = _mapper.Map<UserResponse>(user);
                var settings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters { UserId = response.UserId }).ConfigureAwait(false);

                if (settings != null) {
                    response.Site = settings.Site;
                }
                filteredUsers.Add(response);
            }

            return Ok(filteredUsers.OrderBy(u => u.UserName));
        }

        [HttpGet("inactive")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> GetInactiveUsersAsync() {
            var filteredUsers = new List<UserResponse>();
            var inactiveUsers = await _userManager.GetInactiveUsersAsync().ConfigureAwait(false);

            // Same passthrough-only filter as the active list, but there is no admin exclusion
            // here.
            foreach (var user in inactiveUsers) {
                var features = await _userFeatureAccessManager.GetUserFeatureAccessAsync(user.Id).ConfigureAwait(false);

                if (!features.CanOnlyAccessPassthrough()) {
                    var response = _mapper.Map<UserResponse>(user);
                    var settings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters { UserId = response.UserId }).ConfigureAwait(false);

                    if (settings != null) {
                        response.Site = settings.Site;
                    }

                    filteredUsers.Add(response);
                }
            }

            return Ok(filteredUsers.OrderBy(u => u.UserName));
        }


        [HttpGet("desktop")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> GetDesktopUsersAsync() {
            var filteredUsers = new List<BOL.Domain.Users.GatewayUser>();
            // Desktop users are those whose ids appear among the holders of the MapperStandard
            // package.
            var UserIdsWithDesktop = await _userFeatureAccessManager.GetAllUserIdsAsync(PackageCode.MapperStandard).ConfigureAwait(false);
            var users = await _userManager.GetUsersAsync().ConfigureAwait(false);

            foreach (var user in users) {
                // Internal users are left out even when they hold the package. Site is not filled
                // in for this list.
                if (UserIdsWithDesktop.Contains(user.Id) && (user.Internal == false)) {
                    filteredUsers.Add(user);
                }
            }

            var response = _mapper.Map<IEnumerable<UserResponse>>(filteredUsers);

            return Ok(response.OrderBy(u => u.UserName));
        }


        [HttpGet("active/count")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> NumberOfActiveUsersAsync() {
            // Counts every active user, including those with passthrough-only access, which the
            // active list leaves out, so the two can differ.
            return Ok((await _userManager.GetActiveUsersAsync().ConfigureAwait(false)).Count());
        }


        [HttpPut, Route("{userId}")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> UpdateAsync(Guid userId, UserRequest userRequest) {
            // The target's principalities are taken before any change and used below for the
            // feature update and the username check.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var actingUser = _userPrincipalityFactory.GetPrincipalities();
            var user = _mapper.Map<BOL.Domain.Users.UserDetails>(userRequest);
            user.User = _mapper.Map<BOL.Domain.Users.GatewayUser>(userRequest);
            user.Role = userRequest.RoleId;

            var allUserGroups = (await _userGroupManager.GetAllAsync().ConfigureAwait(false)).Select(x => new KeyValuePair<int, string>(x.Id, x.Name));
            user.UserGroups.AddRange(allUserGroups.Where(x => userRequest.UserGroupIds.Contains(x.Key)).ToList());

            var packages = new List<PackageCode>() { userRequest.Package };

            // Features and the package are replaced before the profile is saved, and both use the
            // same acting user.
            await _userEditingManager.UpdateFeaturesAsync(userPrincipalities, userRequest.Features, packages, actingUser).ConfigureAwait(false);

            // The database update is a diff. If the user has {1, 2} and the request asks for {2,
            // 3}, database 1 is unassigned, 3 is assigned, and 2 is left untouched.
            var assigned = await _userDatabaseRepository.GetDatabasesDirectlyAssignedToUserAsync(userId).ConfigureAwait(false);
            var newAssigned = userRequest.DatabaseIds;

            foreach (var item in assigned.Where(x => !newAssigned.Contains(x.Key))) {
                await _userDatabaseRepository.UnassignDatabaseFromUserAsync(userId, item.Key, actingUser).ConfigureAwait(false);
            }

            foreach (var item in newAssigned.Where(x => !assigned.Any(y => x == y.Key))) {
                await _userDatabaseRepository.AssignDatabaseToUserAsync(userId, item, actingUser).ConfigureAwait(false);
            }

            // The profile, roles and groups are written only after the feature and database
            // changes.
            await _userEditingManager.UpdateProfileAndRolesAsync(userId, user, actingUser).ConfigureAwait(false);

            // Update audit user ids
            if (userPrincipalities.GetUser().Username != user.User.Username) {
                // Runs only when the username in the request differs from the one the
                // principalities report, moving associations over to the new name.
                await _userManager.MoveAssociationsAsync(userPrincipalities, user.User.Username).ConfigureAwait(false);
            }

            // Here the object access record is saved as mapped from the request;
            // PrincipalityObjectId is not set from userId as it is on create.
            var objectAccess = _mapper.Map<BOL.Domain.Security.ObjectAccess>(userRequest.ObjectAccess);
            await _objectAccessManager.SaveAsync(objectAccess, actingUser).ConfigureAwait(false);

            var userSettings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters {
                UserId = userId
            }).ConfigureAwait(false);

            // Site is saved only when a settings row already exists; no row is created for a user
            // without one.
            if (userSettings != null) {
                userSettings.Site = user.Site;
                await _userPersonalSettingsRepository.UpdateAsync(userSettings, actingUser.GetUpdateParameters()).ConfigureAwait(false);
            }

            // The group repository's last-updated date is saved after every user update, whatever
            // changed.
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);

            // Returns the domain object built from the request, not a fresh read from storage.
            return Ok(user);
        }


        [HttpGet, Route("{userId}/signins")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> GetSignInsAsync(Guid userId) {
            return Ok(await _userManager.GetSignInsAsync(userId).ConfigureAwait(false));
        }

        [HttpGet("{userId}/transferusers")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> TransferUserAsync(Guid userId) {
            // Transfer candidates come from the role manager; inactive users and passthrough-only
            // users are removed, and the rest are sorted by display name.
            var possibleUsers = await _roleManager.GetTransferUsersAsync(userId).ConfigureAwait(false);
            var inactiveUsers = await _userManager.GetInactiveUsersAsync().ConfigureAwait(false);
            var transferUsers = new List<KeyValuePair<Guid, string>>();

            // Each candidate is checked against the whole inactive list, so the work grows with
            // both list sizes.
            foreach (var user in possibleUsers.Where(p => !inactiveUsers.Any(i => i.Id == p.Key))) {
                var features = await _userFeatureAccessManager.GetUserFeatureAccessAsync(user.Key).ConfigureAwait(false);

                if (!features.CanOnlyAccessPassthrough()) {
                    transferUsers.Add(user);
                }
            }

            return Ok(transferUsers.OrderBy(x => x.Value));
        }

        [HttpPut, Route("{userId}/unlock")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> UnlockUserAsync(Guid userId) {
            // Returns the id without checking whether the user existed.
            await _userManager.UnlockAsync(userId).ConfigureAwait(false);
            return Ok(userId);
        }

        [HttpPut, Route("{userId}/deactivate")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> DeactivateUserAsync(Guid userId) {
            var user = _userPrincipalityFactory.GetPrincipalities(userId);
            var actingUser = _userPrincipalityFactory.GetPrincipalities();
            // The user is deactivated first, then all of their feature access is revoked.
            await _userManager.DeactivateAsync(userId, actingUser).ConfigureAwait(false);
            await _userFeatureAccessManager.RevokeAllAsync(user, actingUser).ConfigureAwait(false);
            return Ok(userId);
        }

        [HttpPut, Route("{userId}/activate")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> ActivateUserAsync(Guid userId) {
            var actingUser = _userPrincipalityFactory.GetPrincipalities();
            // Only reactivates the account; the feature access that deactivation revoked is not
            // given back here.
            await _userManager.ActivateAsync(userId, actingUser).ConfigureAwait(false);
            return Ok(userId);
        }

        [HttpDelete("{userId}")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> DeleteUserAsync(Guid userId, Guid transfer) {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var actingUser = _userPrincipalityFactory.GetPrincipalities();
            // Feature access is revoked before the delete, and both use the principalities
            // captured here.
            await _userFeatureAccessManager.RevokeAllAsync(userPrincipalities, actingUser).ConfigureAwait(false);
            await _userManager.DeleteUserAsync(userPrincipalities, transfer, actingUser).ConfigureAwait(false);
            return Ok(userId);
        }

        [HttpPut("{userId}/restore")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> RestoreUserAsync(Guid userId) {
            var actingUser = _userPrincipalityFactory.GetPrincipalities();
            // Restoring calls only RestoreUserAsync; features and databases are not touched.
            await _userManager.RestoreUserAsync(userId, actingUser).ConfigureAwait(false);
            return Ok(userId);
        }

        [HttpGet("{userId}/history")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> GetAuditHistoryAsync(Guid userId) {
            // History is read by both id and current username, so the user must be loaded first.
            var user = await _userManager.GetUserAsync(userId).ConfigureAwait(false);

            if (user is not null) {
                var history = await _userAuditManager.GetHistoryAsync(userId, user.Username).ConfigureAwait(false);
                return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(history));
            }

            // A missing user gives 400 here, not the 404 that GetAsync returns.
            return BadRequest();
        }

        [HttpGet("configuration")]
        public async Task<IActionResult> GetConfigurationAsync() {
            // The two flags come straight from app settings, and the manager then adds the
            // available roles and packages.
            var config = new UserConfigurationResponse {
                IsSSO = _appSettings.EnableSSO,
                IsWinAuth = _appSettings.AuthenticationMode == AuthenticationMode.Windows
            };

            await _userViewModelManager.AddRolesAndPackagesAsync(config).ConfigureAwait(false);
            return Ok(config);
        }

        [HttpGet("passwordRules")]
        public IActionResult GetPasswordRules() {
            // Synchronous, because only the helper's rule list is needed.
            var rules = _authenticationHelperService.GeneratePasswordRequirementsList();
            return Ok(rules);
        }

        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateUserNameAsync(ValidateUsernameRequest request) {
            // Looks the user up by name. Exists is true only when the name belongs to a different
            // user, so a user keeping their own name while editing is not reported. For example,
            // name "bo" owned by user A, checked with UserId A, gives Exists false; checked with
            // UserId B, it gives true. IsAlias is always false, and ExistingGuidId is null when
            // there is no match.
            var user = await _userManager.GetUserAsync(request.Name).ConfigureAwait(false);
            return Ok(new ObjectExistsResponse {
                Exists = user != null && user.Id != request.UserId,
                IsDeleted = user != null && user.Status == (int)RENBEBEX.BOL.Domain.Enums.Objects.Status.Deleted,
                IsAlias = false,
                ExistingGuidId = user is null ? null : user.Id
            });
        }
    }
}
