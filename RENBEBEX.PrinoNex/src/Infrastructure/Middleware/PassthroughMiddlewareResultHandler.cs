/*
 * Handles requests that arrive with a GUID query value, which the code treats as a hand-off from
 * the desktop application. The GUID, DB and SERVER values are checked by
 * IPassthroughRequestManager. A valid session signs the user in, stores the chosen database in
 * personal settings and in settings, records a pass-through login and redirects. An invalid
 * database, an unparseable GUID or an expired session for a signed-out caller redirects to an
 * error page. The continueCalls flag decides whether the rest of the pipeline runs: it stays true
 * for requests without GUID and for cases no branch handles, such as a missing authentication
 * manager.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Enums.Activity;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class PassthroughMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;

        public PassthroughMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            bool continueCalls = true;

            if (context.Request.Query.ContainsKey("GUID"))
            {
                //This is a redirect from Desktop. Determine if we should be here by looking at the session cache on the server
                IPassthroughRequestManager? passthroughRequestManager = context.RequestServices.GetService<IPassthroughRequestManager>();

                // A missing manager and a GUID that does not parse both lead to /NoAccessDesktop
                // below.
                if (passthroughRequestManager is not null && Guid.TryParse(context.Request.Query["GUID"], out var sessionGuid))
                {
                    PassthroughDetails details = new()
                    {
                        Database = context.Request.Query["DB"]!,
                        Server = context.Request.Query["SERVER"]!,
                        SessionId = sessionGuid
                    };

                    PassthroughSessionDetails? sessionDetails =
                        await passthroughRequestManager.AuthorizeAsync(details, true, context.User?.Identity?.Name).ConfigureAwait(false);

                    if (sessionDetails is not null && sessionDetails.IsValid && !sessionDetails.InvalidDatabase)
                    {
                        //Valid passthrough session. Sign in the user
                        IAuthenticationManager? authenticationManager = context.RequestServices.GetService<IAuthenticationManager>();

                        if (authenticationManager is not null)
                        {
                            // Sign-in uses the user name from the session, not the caller's
                            // current identity.
                            await authenticationManager.SignInAsync(sessionDetails.UserName).ConfigureAwait(false);
                            IUserPersonalSettingsManager? userPersonalSettingsManager = context.RequestServices.GetService<IUserPersonalSettingsManager>();
                            IUserManager? userManager = context.RequestServices.GetService<IUserManager>();
                            ISettings? settings = context.RequestServices.GetService<ISettings>();

                            if (userPersonalSettingsManager is not null && userManager is not null && settings is not null)
                            {
                                GatewayUser? user = await userManager.GetUserAsync(sessionDetails.UserName).ConfigureAwait(false);

                                if (user is not null)
                                {
                                    UserPersonalSettings personalSettings = await userPersonalSettingsManager.GetAsync(
                                        new UpdateParameters { UserId = user.Id }).ConfigureAwait(false);
                                    // The session's database is stored both in the user's personal
                                    // settings and in settings, together with the session's link
                                    // GUID and user id.
                                    personalSettings.CurrentDatabaseId = sessionDetails.DatabaseId;
                                    await userPersonalSettingsManager.UpdateAsync(personalSettings,
                                        new UpdateParameters { UserId = user.Id }).ConfigureAwait(false);
                                    settings.CurrentDatabaseID = sessionDetails.DatabaseId;
                                    settings.MP5LinkGUID = sessionDetails.SessionId;
                                    settings.MP5UserID = sessionDetails.UserId;
                                    settings.SaveCookieIfChanged();
                                }
                            }

                            ILoginActivityManager? loginActivityManager = context.RequestServices.GetService<ILoginActivityManager>();

                            if (loginActivityManager is not null)
                            {
                                await loginActivityManager.RecordAsync(sessionDetails.UserName, ActivityType.PassThroughLogin).ConfigureAwait(false);
                            }

                            if (context.Request.Query.ContainsKey("ReturnUrl"))
                            {
                                string? url = context.Request.Query["ReturnUrl"];

                                if (url is not null)
                                {
                                    // Only local paths are followed; any other ReturnUrl falls
                                    // back to the current path.
                                    context.Response.Redirect(IsLocalUrl(url) ? url : context.Request.Path.ToString());
                                    continueCalls = false;
                                }
                            }
                            else
                            {
                                // Redirecting to the path alone drops the query string, so the
                                // follow-up request carries no GUID and is not processed as a
                                // pass-through again.
                                context.Response.Redirect(context.Request.Path);
                                continueCalls = false;
                            }
                        }
                    }
                    else if (sessionDetails is not null && sessionDetails.InvalidDatabase)
                    {
                        context.Response.Redirect("/InvalidDatabase");
                        continueCalls = false;
                    }
                    else if (context.User?.Identity?.IsAuthenticated == false)
                    {
                        // Only a caller known to be signed out is sent here; a signed-in caller
                        // with an invalid session, or a request with no identity at all, continues
                        // down the pipeline.
                        context.Response.Redirect("/SessionExpired");
                        continueCalls = false;
                    }
                }
                else
                {
                    context.Response.Redirect("/NoAccessDesktop");
                    continueCalls = false;
                }
            }

            if (continueCalls)
            {
                await _next.Invoke(context).ConfigureAwait(false);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            // Accepts only a path that starts with a slash and has no control characters; "/" and
            // "/Home" pass, while a value starting with "//" or "/\" is rejected because browsers
            // read what follows as a host, and an absolute URL with a scheme fails the
            // first-character test.
            if (string.IsNullOrEmpty(url) || url[0] != '/' || url.Any(char.IsControl))
            {
                return false;
            }

            return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
        }
    }
}
