/*
 * Makes sure a logged-in user has a current selection before the session proceeds, using session
 * flags so the costly checks run at most once per session. First, a non-passthrough user must own
 * at least one selection, and this is cached as UserHasSelections. Then the web login is resolved
 * to a user in the current database, and a user without a current selection is given the first
 * available one. SelectionChecked marks that this second stage finished. The _superuser account
 * skips everything and is reported as set up.
 */
using System;
using System.Linq;
using System.Web;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using RENBEBEX.PrinoNex.Domain.Enums;

namespace RENBEBEX.PrinoNex.Services
{
    public class UserSelectionSessionService
    {
        public SelectionSetupResultType SetupSession(string username, bool isPassthrough)
        {
            if (username.Equals("_superuser", StringComparison.InvariantCultureIgnoreCase))
            {
                return SelectionSetupResultType.UsersSelectionSetup;
            }

            // Settings provides the current database id that scopes the users repository, and
            // later receives the resolved user id.
            var settings = new Settings();
            var selectionManager = ServiceLocator.Current.Create<ISelectionManager>();
            using (var mp5UsersRepository = new MP5UsersRepository(settings.CurrentDatabaseID))
            {
                var userPrincipalityFactory = ServiceLocator.Current.Create<IUserPrincipalityFactory>();
                var userPrincipalities = userPrincipalityFactory.GetPrincipalities(username);

                if (!isPassthrough)
                {
                    // Only the presence of the key is tested, and a zero count is never cached. A
                    // user without selections is therefore re-queried on every call until a
                    // positive count is stored.
                    var userHasSelection = HttpContext.Current.Session["UserHasSelections"] != null;
                    if (!userHasSelection)
                    {
                        var selections = selectionManager.CountUsersSelectionsAsync(userPrincipalities).GetAwaiter().GetResult();
                        userHasSelection = selections > 0;
                        if (userHasSelection)
                        {
                            HttpContext.Current.Session["UserHasSelections"] = true;
                        }
                        else
                        {
                            return SelectionSetupResultType.UserHasNoSelections;
                        }
                    }
                }

                // Once SelectionChecked is set, later calls return UsersSelectionSetup without
                // touching the repository.
                var selectionChecked = HttpContext.Current.Session["SelectionChecked"] != null;
                if (!selectionChecked)
                {
                    var pm = new PermissionsManager(settings);
                    // A web login with no matching user gives UserHasNoSelections, the same result
                    // as owning no selections.
                    var mpUser = pm.GetUserForWebLogin(username);

                    if (mpUser != null)
                    {
                        // The user is read again by id from the current database's repository to
                        // get its current web selection.
                        var user = mp5UsersRepository.GetUser(mpUser.lUserID);
                        settings.MP5UserID = user.lUserID;

                        //Load first selection and use its ID
                        userPrincipalities = userPrincipalityFactory.GetPrincipalities(username);

                        //If from a passthrough login then don't automatically apply a selection
                        if (!isPassthrough)
                        {
                            // A null or zero current selection id both mean no selection is set.
                            if ((user.lCurrentWebSelectionID ?? 0) == 0)
                            {
                                //User has no current selection, find the first available one
                                var currentSelectionId = GetFirstAvailableSelectionIdForUser(userPrincipalities);

                                // Zero from the lookup means nothing is available.
                                // SelectionChecked stays unset, so the whole check repeats on the
                                // next call.
                                if (currentSelectionId == 0)
                                {
                                    //No datasets available for this user
                                    return SelectionSetupResultType.UserNotSelectedASelection;
                                }
                                else
                                {
                                    var userConfigurationManager = ServiceLocator.Current.Create<IUserConfigurationManager>();
                                    // Stores the found id as the user's current selection. For
                                    // example, a user with no current selection and first
                                    // available id 12 is set to 12.
                                    userConfigurationManager.SetCurrentSelectionIdAsync(userPrincipalities, currentSelectionId).RunSync();
                                }
                            }
                        }

                        // Passthrough logins also reach here and are marked checked, even though
                        // no selection was applied for them.
                        HttpContext.Current.Session["SelectionChecked"] = true;
                        return SelectionSetupResultType.UsersSelectionSetup;
                    }
                    else
                    {
                        return SelectionSetupResultType.UserHasNoSelections;
                    }
                }
            }

            return SelectionSetupResultType.UsersSelectionSetup;
        }

        /// <summary>
        /// Returns the first selection id available to the principalities, with 0 meaning none.
        /// </summary>
        private static int GetFirstAvailableSelectionIdForUser(UserPrincipalities userPrincipalities)
        {
            var selectionManager = ServiceLocator.Current.Create<ISelectionManager>();
            var selectionId = selectionManager.GetFirstSelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();
            return selectionId;
        }
    }
}
