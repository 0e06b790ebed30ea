/*
 * Middleware that handles desktop passthrough links carrying a GUID query parameter. It authorizes
 * the GUID with the DB and SERVER parameters and signs the returned user in. It stores the
 * session's database, link GUID and user id in the profile and settings, then redirects so the
 * query is not processed again. An unparsable GUID or a missing manager goes to /NoAccessDesktop,
 * and a failed authorization goes to /SessionExpired unless the user is already authenticated.
 * Requests without GUID pass straight on.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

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
        
        // ASP.NET Core query keys ignore case, so "guid" also triggers this path.
        if (context.Request.Query.ContainsKey("GUID"))
        {
            IPassthroughRequestManager passthroughRequestManager =
                context.RequestServices.GetService<IPassthroughRequestManager>();

            if (passthroughRequestManager != null && Guid.TryParse((string)context.Request.Query["GUID"], out Guid sessionId))
            {
                // A missing DB or SERVER parameter gives null here.
                PassthroughDetails requestedAccess = new PassthroughDetails { Database = context.Request.Query["DB"], Server = context.Request.Query["SERVER"], SessionId = sessionId};

                // The current user's name is passed along, and it is null for an anonymous
                // request.
                PassthroughSessionDetails sessionDetails = await passthroughRequestManager.AuthorizeAsync(requestedAccess, true, context.User?.Identity?.Name).ConfigureAwait(false);
                if (sessionDetails != null && sessionDetails.IsValid)
                {
                    IAuthenticationManager authenticationManager = context.RequestServices.GetService<IAuthenticationManager>();
                    if (authenticationManager != null)
                    {
                        await authenticationManager.SignInAsync(sessionDetails.UserName).ConfigureAwait(false);

                        // Sign-in happens before the database check, so the user is signed in even
                        // when sent to /InvalidDatabase.
                        if (sessionDetails.InvalidDatabase)
                        {
                            context.Response.Redirect("/InvalidDatabase?GUID=" + sessionDetails.SessionId.ToString());
                            continueCalls = false;
                        }
                        else
                        {
                            IUserProfileManager userProfileManager = context.RequestServices.GetService<IUserProfileManager>();
                            IUserManager userManager = context.RequestServices.GetService<IUserManager>();
                            ISettings settings = context.RequestServices.GetService<ISettings>();

                            if (userProfileManager != null && userManager != null && settings != null)
                            {
                                var user = await userManager.GetUserAsync(sessionDetails.UserName).ConfigureAwait(false);
                                if (user != null)
                                {
                                    var profile = await userProfileManager.GetAsync(user.Id).ConfigureAwait(false);
                                    profile.CurrentDatabaseId = sessionDetails.DatabaseId;
                                    await userProfileManager.UpdateAsync(profile).ConfigureAwait(false);

                                    // Settings receive the same database id as the profile, plus
                                    // the link GUID and the desktop user id, and are then saved
                                    // with SaveCookieIfChanged.
                                    settings.CurrentDatabaseID = sessionDetails.DatabaseId;
                                    settings.MP5LinkGUID = sessionDetails.SessionId;
                                    settings.MP5UserID = sessionDetails.UserId;
                                    settings.SaveCookieIfChanged();
                                }
                            }

                            // ReturnUrl is followed only when IsLocalUrl accepts it; otherwise the
                            // redirect goes to the current path.
                            if (context.Request.Query.ContainsKey("ReturnUrl") && IsLocalUrl((string)context.Request.Query["ReturnUrl"]))
                            {
                                context.Response.Redirect((string)context.Request.Query["ReturnUrl"]);
                                continueCalls = false;
                            }
                            else
                            {
                                // reload page without the query params.
                                context.Response.Redirect(context.Request.Path.ToString());
                                continueCalls = false;
                            }
                        }
                    }
                }
                else if (context.User?.Identity?.IsAuthenticated == false)
                {
                    // Only anonymous users are redirected here; for an authenticated user a failed
                    // authorization leaves continueCalls true, and the request goes on.
                    context.Response.Redirect("/SessionExpired");
                    continueCalls = false;
                }
            }
            else
            {
                // This redirect also happens when no passthrough manager is registered.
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
        if (string.IsNullOrEmpty(url) || url[0] != '/')
        {
            return false;
        }

        if (url.Length > 1 && (url[1] == '/' || url[1] == '\\'))
        {
            return false;
        }

        foreach (char c in url)
        {
            if (char.IsControl(c))
            {
                return false;
            }
        }

        return true;
    }
}
