/*
 * Authorizes a passthrough request and prepares the resulting user to work with it. The session
 * comes from the passthrough session manager, and an invalid session is returned with no user
 * changes. For a valid session the user is resolved by name. A missing user is created as an admin
 * holding the MPDesktopPassthrough package; an existing user is given that package and the Admin
 * role if either is missing. The session is returned in both branches, and its IsValid still tells
 * the caller whether authorization succeeded.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Passthrough;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using Role = RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.BOL.Managers.Security
{
    public class PassthroughRequestManager : IPassthroughRequestManager
    {
        #region Fields

        private readonly IPassThroughSessionManager _passThroughSessionManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IUserEditingManager _userEditingManager;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;
        private readonly IAppSettings _systemConfiguration;
        private readonly IRoleManager _roleManager;
        private readonly IUserManager _userManager;

        #endregion

        #region Constructors

        public PassthroughRequestManager(
            IPassThroughSessionManager passThroughSessionManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IUserEditingManager userEditingManager,
            IFeatureCheckManager featureCheckManager,
            IUserFeatureAccessManager userFeatureAccessManager,
            IAppSettings systemConfiguration,
            IRoleManager roleManager,
            IUserManager userManager)
        {
            _passThroughSessionManager = passThroughSessionManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _userEditingManager = userEditingManager;
            _featureCheckManager = featureCheckManager;
            _userFeatureAccessManager = userFeatureAccessManager;
            _systemConfiguration = systemConfiguration;
            _roleManager = roleManager;
            _userManager = userManager;
        }

        #endregion

        #region Public

        public async Task<PassthroughSessionDetails> AuthorizeAsync(PassthroughDetails passthroughDetails, bool clearEntry, string identityUsername)
        {
            PassthroughSessionDetails session = await _passThroughSessionManager.LoadAsync(passthroughDetails, clearEntry).ConfigureAwait(false);
            if (session.IsValid)
            {
                // Under Windows authentication a non-empty identity name replaces the session's
                // user name, so the user looked up and created below is the signed-in Windows
                // account. An empty identity name keeps the session's own name.
                if (_systemConfiguration.AuthenticationMode == AuthenticationMode.WindowsAuthentication &&
                    !string.IsNullOrEmpty(identityUsername))
                {
                    session.UserName = identityUsername;
                }

                UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities(session.UserName);
                // A null result means no user exists under this name, which leads to creating one.
                if (userPrincipalities == null)
                {
                    var adminRole = await _roleManager.GetAsync(Role.Admin.ToString()).ConfigureAwait(false);
                    // The generated password fills both Password and PasswordConfirmation, so the
                    // confirmation always matches.
                    var password = _userManager.GeneratePassword();

                    var userDetails = new UserDetails
                    {
                        Password = password,
                        PasswordConfirmation = password,
                        User = new GatewayUser
                        {
                            Surname = session.UserName,
                            FirstName = session.UserName,
                            Username = session.UserName,
                            Comment = "MP5 User",
                            Email = session.UserName
                        },
                        Role = adminRole.Id
                    };

                    // The new profile is created with the MonitorPro principalities as the acting
                    // user, since the session user does not exist yet.
                    UserPrincipalities monitorPro = _userPrincipalityFactory.GetPrincipalities("MonitorPro");
                    var result = await _userEditingManager.CreateProfileAndRolesAsync(userDetails, monitorPro).ConfigureAwait(false);
                    if(result.Success)
                    {
                        // Principalities are fetched again after creation because the earlier
                        // lookup returned null. The same object is then both the target and the
                        // acting user when the package is granted, with an empty feature list.
                        userPrincipalities = _userPrincipalityFactory.GetPrincipalities(session.UserName);
                        await _userEditingManager.UpdateFeaturesAsync(userPrincipalities, new List<FeatureCode>(), new List<PackageCode> { PackageCode.MPDesktopPassthrough }, userPrincipalities).ConfigureAwait(false);
                    }                    
                }
                else
                {
                    UserFeatureAccess userFeatureAccess = await _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);

                    // Grant Desktop Passthrough (And admin if it doesn't have it)
                    if (!userFeatureAccess.HasPackage(PackageCode.MPDesktopPassthrough))
                    {
                        await _userFeatureAccessManager.GrantAsync(userPrincipalities, PackageCode.MPDesktopPassthrough, userPrincipalities).ConfigureAwait(false);
                    }

                    // The role is replaced rather than added to. A user holding any other role is
                    // first removed from it and then added to Admin; a user with no role is only
                    // added. The name match ignores case, so a role stored as admin counts as
                    // Admin and is left alone.
                    UserRole currentRole = userPrincipalities.GetRole(-1);
                    if (currentRole == null || !currentRole.RoleName.Equals(Role.Admin.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (currentRole != null)
                        {
                            await _roleManager.RemoveUserFromRoleAsync(userPrincipalities.GetUserId(), userPrincipalities).ConfigureAwait(false);
                        }
                        await _roleManager.AddUserToRoleAsync(userPrincipalities.GetUserId(), Role.Admin.ToString(), userPrincipalities).ConfigureAwait(false);
                    }
                }
            }
            return session;
        }

        #endregion
    }
}
