/*
 * Creates and edits users, covering profile, role, personal settings, user-group membership and
 * directly granted features and packages. Create and update both validate the input first; if any
 * checks fail they return the error keys and write nothing. On create, the user is made, read back
 * by username to learn its id, given at most one role, given personal settings with the site
 * filled in, and synced into user groups. On update, profile fields are copied onto the stored
 * user, the password may be reset, roles are cleared and reassigned, and groups are synced.
 * UpdateFeaturesAsync compares the user's current direct features and main packages with the
 * requested sets.
 */
using System.Linq;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;

namespace RENBEBEX.BOL.Managers.Users;

public class UserEditingManager : RENBEBEX.BOL.Interfaces.Managers.Users.IUserEditingManager
{
    private readonly RENBEBEX.BOL.Interfaces.Services.Security.IPasswordValidationService _passwordValidationService;
    private readonly RENBEBEX.BOL.Interfaces.Managers.Users.IUserManager _userManager;
    private readonly RENBEBEX.BOL.Interfaces.Managers.Users.IRoleManager _roleManager;
    private readonly RENBEBEX.BOL.Interfaces.Domain.Infrastructure.IAppSettings _appSettings;
    private readonly RENBEBEX.BOL.Interfaces.Managers.Security.IUserFeatureAccessManager _userFeatureAccessManager;
    private readonly RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users.IUserPersonalSettingsRepository _userPersonalSettingsRepository;
    private readonly RENBEBEX.BOL.Interfaces.Managers.Users.IUserGroupManager _userGroupManager;

    public UserEditingManager(RENBEBEX.BOL.Interfaces.Services.Security.IPasswordValidationService passwordValidationService, RENBEBEX.BOL.Interfaces.Managers.Users.IUserManager userManager, RENBEBEX.BOL.Interfaces.Managers.Users.IRoleManager roleManager, RENBEBEX.BOL.Interfaces.Domain.Infrastructure.IAppSettings appSettings, RENBEBEX.BOL.Interfaces.Managers.Security.IUserFeatureAccessManager userFeatureAccessManager, RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users.IUserPersonalSettingsRepository userPersonalSettingsRepository, RENBEBEX.BOL.Interfaces.Managers.Users.IUserGroupManager userGroupManager)
    {
        _passwordValidationService = passwordValidationService;
        _userManager = userManager;
        _roleManager = roleManager;
        _appSettings = appSettings;
        _userFeatureAccessManager = userFeatureAccessManager;
        _userPersonalSettingsRepository = userPersonalSettingsRepository;
        _userGroupManager = userGroupManager;
    }

    public async System.Threading.Tasks.Task<RENBEBEX.BOL.Domain.ActionResultObject<GatewayUser>> CreateProfileAndRolesAsync(RENBEBEX.BOL.Domain.Users.UserDetails user, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
    {
        // Passing false means creating, so a password is required unless Windows authentication or
        // SSO is on.
        string[] validationErrors = ValidateUserDetails(user, false);
        if (validationErrors.Length == 0)
        {
            ModifyUserResult createResult = await _userManager.CreateAsync(user.User, user.Password, userPrincipalities).ConfigureAwait(false);
            if (createResult != null && createResult.Success)
            {
                // The create call does not return the new user's id here, so the user is read back
                // by username to get it.
                GatewayUser newUser = await _userManager.GetUserAsync(user.User.Username).ConfigureAwait(false);
                // The role is looked up by id in the full role list. An unset or unknown id leaves
                // the user with no role and raises no error.
                RENBEBEX.BOL.Domain.Security.Role role = _roleManager.GetAll().Where(x => x.Id == user.Role).FirstOrDefault();
                if (role != null)
                {
                    await _roleManager.AddUserToRoleAsync(newUser.Id, role.Name, userPrincipalities).ConfigureAwait(false);
                }

                // These parameters carry only the new user's id and are used just to read the
                // settings back; the create and update calls use the principal's parameters
                // instead.
                RENBEBEX.DAL.Gateway.Entities.UpdateParameters updateParameters = new RENBEBEX.DAL.Gateway.Entities.UpdateParameters
                {
                    UserId = newUser.Id
                };
                // Settings must be created before they can be read and given the site. The
                // read-modify-write keeps every other value as the create call set it.
                await _userPersonalSettingsRepository.CreateAsync(newUser.Id, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
                UserPersonalSettings settingsProfile = await _userPersonalSettingsRepository.GetAsync(updateParameters).ConfigureAwait(false);
                settingsProfile.Site = user.Site;
                await _userPersonalSettingsRepository.UpdateAsync(settingsProfile, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);

                // Update the user's usergroups
                await UpdateUserGroupsAsync(newUser.Id, user.UserGroups, userPrincipalities).ConfigureAwait(false);
                // The success result carries the user as read back, including its id.
                return new RENBEBEX.BOL.Domain.ActionResultObject<GatewayUser>(true, newUser);
            }
            else
            {
                return new RENBEBEX.BOL.Domain.ActionResultObject<GatewayUser>(false, new[] { createResult.Error });
            }
        }
        else
        {
            // Validation failures skip every write and return all the collected error keys
            // together.
            return new RENBEBEX.BOL.Domain.ActionResultObject<GatewayUser>(false, validationErrors);
        }
    }

    public async System.Threading.Tasks.Task<RENBEBEX.BOL.Domain.ActionResponse> UpdateProfileAndRolesAsync(System.Guid userId, RENBEBEX.BOL.Domain.Users.UserDetails user, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
    {
        // Passing true means editing, so a blank password is allowed and leaves the current
        // password as it is.
        string[] validationErrors = ValidateUserDetails(user, true);
        if (validationErrors.Length == 0)
        {
            // The stored user is loaded by id and only these five profile fields are overwritten;
            // every other stored value is kept.
            GatewayUser updateUser = await _userManager.GetUserAsync(userId).ConfigureAwait(false);
            updateUser.FirstName = user.User.FirstName;
            updateUser.Surname = user.User.Surname;
            updateUser.Email = user.User.Email;
            updateUser.Comment = user.User.Comment;
            updateUser.Username = user.User.Username;
            await _userManager.UpdateProfileAsync(updateUser, userPrincipalities).ConfigureAwait(false);

            // The password is only reset outside Windows authentication and when a non-blank one
            // is given. A locked-out user is unlocked first, so setting a password also clears the
            // lockout.
            if (_appSettings.AuthenticationMode != AuthenticationMode.WindowsAuthentication && !string.IsNullOrWhiteSpace(user.Password))
            {
                if (updateUser.IsLockedOut)
                {
                    await _userManager.UnlockAsync(updateUser.Id).ConfigureAwait(false);
                }

                await _userManager.ResetPasswordAsync(updateUser.Id, user.Password).ConfigureAwait(false);
            }

            // The role list is read before the removal call. That call names no role, and then the
            // user is added to each role whose id equals user.Role.
            System.Collections.Generic.IEnumerable<RENBEBEX.BOL.Domain.Security.Role> roles = _roleManager.GetAll();
            await _roleManager.RemoveUserFromRoleAsync(updateUser.Id, userPrincipalities).ConfigureAwait(false);
            foreach (RENBEBEX.BOL.Domain.Security.Role r in roles)
            {
                if (r.Id == user.Role)
                {
                    await _roleManager.AddUserToRoleAsync(updateUser.Id, r.Name, userPrincipalities).ConfigureAwait(false);
                }
            }

            // Update the user's usergroups
            await UpdateUserGroupsAsync(userId, user.UserGroups, userPrincipalities).ConfigureAwait(false);
            return new RENBEBEX.BOL.Domain.ActionResponse(true);
        }
        else
        {
            return new RENBEBEX.BOL.Domain.ActionResponse(false, validationErrors);
        }
    }

    /// <summary>
    /// Every existing group gets a call, whether or not membership changes. The user is added where
    /// the group's id is among the userGroups keys and removed otherwise; names are ignored, and
    /// keys matching no group do nothing. Example: with groups 1, 2 and 3 and keys {2}, the user is
    /// added to 2 and removed from 1 and 3.
    /// </summary>
    private async System.Threading.Tasks.Task UpdateUserGroupsAsync(System.Guid userId, System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, string>> userGroups, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
    {
        System.Collections.Generic.IEnumerable<RENBEBEX.BOL.Domain.UserGroups.UserGroup> groups = await _userGroupManager.GetAllAsync().ConfigureAwait(false);
        foreach (RENBEBEX.BOL.Domain.UserGroups.UserGroup group in groups)
        {
            if (userGroups.Any(x => group.Id == x.Key))
            {
                await _userGroupManager.AddUserToGroupAsync(userId, group.Id, userPrincipalities).ConfigureAwait(false);
            }
            else
            {
                await _userGroupManager.RemoveUserFromGroupAsync(userId, group.Id, userPrincipalities).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// userPrincipalities names the user being changed and actingUser the one making the change.
    /// Features and packages are each diffed against the stored snapshot: with direct features {A,
    /// B} and requested {B, C}, A is revoked, C is granted and B is left alone. MainPackages and
    /// packages are handled the same way.
    /// </summary>
    public async System.Threading.Tasks.Task UpdateFeaturesAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, System.Collections.Generic.IEnumerable<RENBEBEX.BOL.Domain.Enums.Security.FeatureCode> features, System.Collections.Generic.IEnumerable<RENBEBEX.BOL.Domain.Enums.Security.PackageCode> packages, RENBEBEX.BOL.Domain.Users.UserPrincipalities actingUser)
    {
        // The access snapshot is read once, and both diffs compare against it rather than against
        // the state left after the revokes.
        RENBEBEX.BOL.Domain.Security.UserFeatureAccess userFeatureAccess = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);

        System.Collections.Generic.IEnumerable<RENBEBEX.BOL.Domain.Enums.Security.FeatureCode> featureCodes = userFeatureAccess.DirectFeatures;
        foreach (RENBEBEX.BOL.Domain.Enums.Security.FeatureCode existingFeature in featureCodes.Where(x => !features.Any(y => x == y)))
        {
            await _userFeatureAccessManager.RevokeAsync(userPrincipalities, existingFeature, actingUser).ConfigureAwait(false);
        }

        foreach (RENBEBEX.BOL.Domain.Enums.Security.FeatureCode feature in features.Where(x => !featureCodes.Any(y => y == x)))
        {
            await _userFeatureAccessManager.GrantAsync(userPrincipalities, feature, actingUser).ConfigureAwait(false);
        }

        System.Collections.Generic.IEnumerable<RENBEBEX.BOL.Domain.Enums.Security.PackageCode> packageCodes = userFeatureAccess.MainPackages;
        foreach (RENBEBEX.BOL.Domain.Enums.Security.PackageCode existingPackage in packageCodes.Where(x => !packages.Any(y => y == x)))
        {
            await _userFeatureAccessManager.RevokeAsync(userPrincipalities, existingPackage, actingUser).ConfigureAwait(false);
        }

        foreach (RENBEBEX.BOL.Domain.Enums.Security.PackageCode package in packages.Where(x => !packageCodes.Any(y => y == x)))
        {
            await _userFeatureAccessManager.GrantAsync(userPrincipalities, package, actingUser).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Every failing check is collected rather than stopping at the first, and an empty array means
    /// the input is valid. Password checks apply only when neither Windows authentication nor SSO
    /// is on.
    /// </summary>
    private string[] ValidateUserDetails(RENBEBEX.BOL.Domain.Users.UserDetails user, bool editing)
    {
        System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
        
        if (string.IsNullOrWhiteSpace(user.User.Username))
        {
            errors.Add("EnterAUsername");
        }

        if (string.IsNullOrWhiteSpace(user.User.FirstName))
        {
            errors.Add("EnterAFirstname");
        }

        if (string.IsNullOrWhiteSpace(user.User.Surname))
        {
            errors.Add("EnterALastname");
        }

        if (string.IsNullOrWhiteSpace(user.User.Email))
        {
            errors.Add("EnterAnEmail");
        }

        if (_appSettings.AuthenticationMode != AuthenticationMode.WindowsAuthentication && !_appSettings.EnableSSO)
        {
            // A blank password is an error only when creating. A non-blank one is checked for both
            // strength and confirmation, so both errors can be reported together.
            if (string.IsNullOrWhiteSpace(user.Password) && !editing)
            {
                errors.Add("EnterAPassword");
            }
            else if (!string.IsNullOrWhiteSpace(user.Password))
            {
                if (!_passwordValidationService.IsValidPassword(user.Password))
                {
                    errors.Add("PasswordNotValid");
                }

                if (!user.PasswordsMatch)
                {
                    errors.Add("PasswordConfirmNotMatch");
                }
            }
        }

        return errors.ToArray();
    }
}
