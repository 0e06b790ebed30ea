/*
 * Middleware that lets an authenticated user continue only once they have at least one selection
 * and a current selection; otherwise it redirects to the selections page. Progress is kept in two
 * session service flags, UserHasSelectionsChecked and then UserCurrentSelectionChecked. Once both
 * flags are true, later requests skip the manager and repository queries. The superuser name
 * bypasses the checks, and passthrough users are accepted even when the flags are unset.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Interfaces.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public class CurrentSelectionMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
{
    public CurrentSelectionMiddlewareResultHandler(RequestDelegate next) : base(next)
    {
        // Turning CheckUserSetup off makes the base class validate every authenticated request,
        // without waiting for the user setup check.
        CheckUserSetup = false;
        FailRedirectPage = "/Pages/Selections";
    }

    protected override async Task<bool> ValidateAsync(HttpContext context)
    {
        bool isValid = false;
        // One handler serves every request, so each request starts from the default page.
        FailRedirectPage = "/Pages/Selections";
        IUserPrincipalityFactory userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();

        if (context.User.Identity?.Name != null && userPrincipalityFactory != null)
        {
            UserPrincipalities userPrincipalities =  userPrincipalityFactory.GetPrincipalities(context.User.Identity.Name);

            // The name is compared in upper case, so any casing of the superuser name passes. A
            // null userPrincipalities gives null here and falls to the other branch.
            if (userPrincipalities?.GetUser().Username.ToUpperInvariant() == "_SUPERUSER")
            {
                isValid = true;
            }
            else
            {
                ISessionService session = context.RequestServices.GetService<ISessionService>();

                // Selections are counted only for non-passthrough users whose session has not yet
                // recorded them. A null session makes the comparison false and skips the count.
                if (userPrincipalities?.FromPassthrough() == false && session?.UserHasSelectionsChecked == false)
                {
                    ISelectionManager selectionManager = context.RequestServices.GetService<ISelectionManager>();

                    if (selectionManager != null)
                    {
                        int count = await selectionManager.CountUsersSelectionsAsync(userPrincipalities).ConfigureAwait(false);

                        // Example: a count of 3 sets the flag, while a count of 0 leaves it false
                        // and sends the user to the selections page with noselection=true.
                        if (count > 0)
                        {
                            session.UserHasSelectionsChecked = true;
                        }
                        else
                        {
                            FailRedirectPage = "/Pages/Selections?noselection=true";
                        }
                    }
                }

                // This step runs only after the selections step has succeeded, and only until the
                // current selection has been settled.
                if (session?.UserHasSelectionsChecked == true && session?.UserCurrentSelectionChecked == false)
                {
                    await CheckUserSelectionAsync(context, userPrincipalities, session).ConfigureAwait(false);
                }

                // && binds tighter than ||, so this reads as "both flags true, or passthrough".
                isValid = session?.UserHasSelectionsChecked == true && session?.UserCurrentSelectionChecked == true || userPrincipalities?.FromPassthrough() == true;
            }
        }

        return isValid;
    }
    
    /// <summary>
    /// Sets the current-selection flag when the database user already has a current web selection
    /// or comes from passthrough. Otherwise it makes the user's first selection current and sets
    /// the flag only if that succeeds. A non-positive desktop user id, a missing repository or
    /// manager, or a first selection id of 0 leaves the flag false, so ValidateAsync fails.
    /// </summary>
    private static async Task CheckUserSelectionAsync(HttpContext context, UserPrincipalities userPrincipalities, ISessionService session)
    {
        if (userPrincipalities?.GetDesktopUserId() > 0 && session != null)
        {
            ISettings settings = context.RequestServices.GetService<ISettings>();
            if (settings != null)
            {
                // The desktop user id goes into settings before the selection lookups.
                settings.MP5UserID = userPrincipalities.GetDesktopUserId();
            }

            IUsersRepository userRepository = context.RequestServices.GetService<IUsersRepository>();
            if (userRepository != null)
            {
                DatabaseUser user = await userRepository.GetByIdAsync(userPrincipalities.GetDesktopUserId()).ConfigureAwait(false);
                // A null CurrentWebSelectionID counts as 0, the same as no current selection.
                if (userPrincipalities.FromPassthrough() == false && (user.CurrentWebSelectionID ?? 0) == 0)
                {
                    ISelectionManager selectionManager = context.RequestServices.GetService<ISelectionManager>();
                    if (selectionManager != null)
                    {
                        int firstWebSelectionId =
                            await selectionManager.GetFirstSelectionIdAsync(userPrincipalities).ConfigureAwait(false);

                        // Example: with CurrentWebSelectionID null and a first selection id of 7,
                        // selection 7 becomes current. A result of 0 leaves the flag false, and
                        // the request is redirected.
                        if (firstWebSelectionId != 0)
                        {
                            IUserConfigurationManager userConfigurationManager = context.RequestServices.GetService<IUserConfigurationManager>();
                            if (userConfigurationManager != null)
                            {
                                await userConfigurationManager.SetCurrentSelectionIdAsync(userPrincipalities, firstWebSelectionId).ConfigureAwait(false);
                                session.UserCurrentSelectionChecked = true;
                            }
                        }
                    }
                }
                else
                {
                    session.UserCurrentSelectionChecked = true;
                }
            }
        }
    }
}
