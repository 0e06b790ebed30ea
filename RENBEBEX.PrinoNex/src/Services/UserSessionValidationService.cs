/*
 * Runs the login-time checks for a user and returns the page to redirect to, where None lets the
 * request continue. It validates the user first and sends _superuser to its own page. It then sets
 * up the session's database, and only after that succeeds its current selection, passing on
 * whether the login came through passthrough. When either setup step does not succeed, the session
 * settings are initialised and the cookie is saved before the redirect is chosen.
 */
using System;
using System.Linq;
using RENBEBEX.BOL;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.AppCode;

namespace RENBEBEX.PrinoNex.Services
{
    public class UserSessionValidationService
    {
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public UserSessionValidationService(IUserPrincipalityFactory userPrincipalityFactory)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        public PageRedirectType Setup(string username)
        {
            var settings = new Settings();

            var userValidator = new UserValidationService();
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities(username);

            // A non-null validation result is a redirect, and setup ends there.
            var userValid = userValidator.IsValid(username, userPrincipalities);
            if (userValid.HasValue)
            {
                return userValid.Value;
            }

            // This check comes after validation, so _superuser must still pass it. The comparison
            // ignores case, so "_SuperUser" also matches.
            if (username.ToUpperInvariant() == "_SUPERUSER")
            {
                return PageRedirectType.SuperUser;
            }

            var fromPassthrough = userPrincipalities.FromPassthrough();

            //databases
            var databaseSessionService = new DatabaseSessionService();
            var result = databaseSessionService.SetupSession(username, fromPassthrough);

            // DatabaseChanged also lands here, so a user switched to another database is
            // redirected even though a database is now set.
            if (result != Domain.Enums.SetupResults.UserDatabaseSetupResultType.SetupSuccessful)
            {
                //page changes to ensure the user's settings are set before progregistry is loaded
                WebHelpers.SetupSession(settings);
                settings.SaveCookieIfChanged();

                if (result == Domain.Enums.SetupResults.UserDatabaseSetupResultType.DatabaseChanged)
                {
                    return PageRedirectType.UserDatabaseChanged;
                }

                using (var gatewayContext = new GatewayDatabaseRepository())
                {
                    // Tells a user with no assigned databases apart from a system with no
                    // databases at all.
                    if (gatewayContext.GetAll().Any())
                    {
                        return PageRedirectType.UserHasNoDatabases;
                    }

                    return PageRedirectType.NoDatabasesInSystem;
                }
            }

            //Selections
            var selectionSessionService = new UserSelectionSessionService();
            var selectionSetupResult = selectionSessionService.SetupSession(username, fromPassthrough);

            // Any value outside the three handled cases throws, so a new SelectionSetupResultType
            // member needs a case here.
            switch (selectionSetupResult)
            {
                case Domain.Enums.SelectionSetupResultType.UserHasNoSelections:
                case Domain.Enums.SelectionSetupResultType.UserNotSelectedASelection:
                    //page changes to ensure the user's settings are set before progregistry is loaded
                    WebHelpers.SetupSession(settings);
                    settings.SaveCookieIfChanged();

                    if (selectionSetupResult == Domain.Enums.SelectionSetupResultType.UserHasNoSelections)
                    {
                        return PageRedirectType.UserHasNoSelections;
                    }
                    if (selectionSetupResult == Domain.Enums.SelectionSetupResultType.UserNotSelectedASelection)
                    {
                        return PageRedirectType.UserHasNoCurrentSelection;
                    }
                    break;
                case Domain.Enums.SelectionSetupResultType.UsersSelectionSetup:
                    break;
                default:
                    throw new NotImplementedException($"SelectionSetupResultType doesn't have a {selectionSetupResult} value");
            }

            return PageRedirectType.None;
        }
    }
}
