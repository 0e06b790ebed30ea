/*
 * Decides, per request, whether the signed-in user may continue, and on failure leaves
 * FailedStatusCode and FailRedirectPage set to describe the outcome. The _SUPERUSER account passes
 * at once. For other users, their selections are counted and a current web selection is ensured.
 * Both results are cached as session flags, so later requests skip the work once both flags are
 * true. CheckUserSelectionAsync makes the first available selection current when the user has
 * none. Passthrough users skip the count and pass even with the flags unset. Services are fetched
 * from RequestServices on each call, and a missing one is skipped, which leaves the flags as they
 * were.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Net;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    /// <summary>
    /// This class adds behavior to the HttpContext object 
    /// to ensure a selection has been set as current and 
    /// user ID not equal to 0.
    /// </summary>
    public class CurrentSelectionMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        /// <summary>
        /// Failure defaults: 404 and the Selections page.
        /// </summary>
        public CurrentSelectionMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            CheckUserSetup = false;
            FailedStatusCode = HttpStatusCode.NotFound;
            FailRedirectPage = $"/Pages/Selections";
        }

        protected override async Task<bool> ValidateAsync(HttpContext context)
        {
            var result = false;
            // One handler serves every request, so each request starts from the default failure.
            FailedStatusCode = HttpStatusCode.NotFound;
            FailRedirectPage = $"/Pages/Selections";

            var factory = context.RequestServices.GetService<IUserPrincipalityFactory>();
            // A missing identity name or a missing factory fails with the defaults.
            if (context.User.Identity?.Name == null || factory == null)
            {
                return result;
            }

            // does user have selections available to view
            var userPrincipalities = factory.GetPrincipalities(context.User.Identity.Name);
            // Upper-casing with the invariant culture makes the match case-insensitive, so
            // "_superuser" passes too.
            if (userPrincipalities?.GetUser().Username.ToUpperInvariant() == "_SUPERUSER")
            {
                result = true;
            }
            else
            {
                var session = context.RequestServices.GetService<ISessionService>();
                // The count runs only for users not from passthrough, and only while
                // UserHasSelectionsChecked is false; a count of 0 leaves the flag false, so the
                // count is repeated on the next request.
                if (userPrincipalities?.FromPassthrough() == false && session?.UserHasSelectionsChecked == false)
                {
                    var manager = context.RequestServices.GetService<ISelectionManager>();
                    if (manager != null)
                    {
                        var count = await manager.CountUsersSelectionsAsync(userPrincipalities).ConfigureAwait(false);

                        if (count > 0)
                        {
                            session.UserHasSelectionsChecked = true;
                        }
                        else
                        {
                            // With zero selections the failure becomes 401, with a redirect that
                            // carries noselection=true.
                            FailedStatusCode = HttpStatusCode.Unauthorized;
                            FailRedirectPage = $"/Pages/Selections?noselection=true";
                        }
                    }
                }

                // check user has current selection filled
                if (session?.UserHasSelectionsChecked == true && session?.UserCurrentSelectionChecked == false)
                {
                    await CheckUserSelectionAsync(context, userPrincipalities, session).ConfigureAwait(false);
                }

                // if does not have selections return false unless coming from passthrough
                if (session?.UserHasSelectionsChecked != true || session?.UserCurrentSelectionChecked != true)
                {
                    // When either flag is not true, only passthrough users pass; for example, a
                    // passthrough user with a null session still gets true.
                    result = userPrincipalities?.FromPassthrough() ?? false;
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing unless the desktop user id is above 0 and a session exists; sets
        /// UserCurrentSelectionChecked only when a current selection is found or newly stored.
        /// </summary>
        private static async Task CheckUserSelectionAsync(HttpContext context, UserPrincipalities? userPrincipalities, ISessionService? session)
        {
            if (userPrincipalities?.GetDesktopUserId() > 0 && session != null)
            {
                var settings = context.RequestServices.GetService<ISettings>();
                if (settings != null)
                {
                    // Copies the desktop user id into MP5UserID before the user is loaded.
                    settings.MP5UserID = userPrincipalities.GetDesktopUserId();
                }

                var userService = context.RequestServices.GetService<IUsersRepository>();

                if (userService != null)
                {
                    var user = await userService.GetByIdAsync(userPrincipalities.GetDesktopUserId()).ConfigureAwait(false);
                    // A null CurrentWebSelectionID counts as 0, meaning there is no current
                    // selection.
                    if (!userPrincipalities.FromPassthrough() && user.CurrentWebSelectionID.GetValueOrDefault() == 0)
                    {
                        var selectionService = context.RequestServices.GetService<ISelectionManager>();

                        if (selectionService != null)
                        {
                            var selectionId = await selectionService.GetFirstSelectionIdAsync(userPrincipalities).ConfigureAwait(false);

                            // An id of 0 means no selection was found; the flag stays false, so
                            // validation fails for users not from passthrough.
                            if (selectionId != 0)
                            {
                                var configService = context.RequestServices.GetService<IUserConfigurationManager>();

                                if (configService != null)
                                {
                                    await configService.SetCurrentSelectionIdAsync(userPrincipalities, selectionId).ConfigureAwait(false);
                                    // The flag is set only after the new current selection has
                                    // been stored.
                                    session.UserCurrentSelectionChecked = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the user already has a current selection or came through
                        // passthrough.
                        session.UserCurrentSelectionChecked = true;
                    }
                }
            }
        }
    }
}
