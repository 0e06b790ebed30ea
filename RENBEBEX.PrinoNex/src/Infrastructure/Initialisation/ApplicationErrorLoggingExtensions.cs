/*
 * Sets up ELMAH error logging to XML files. Every logged error passes through HidePrivateDetails,
 * which masks sensitive server variables and form fields and drops every cookie except the culture
 * and settings cookies. When SecureElmahLogs is on, access to the log viewer is limited to users
 * whose principalities the role checker reports as admin.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Security;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationErrorLoggingExtensions
    {
        public static IServiceCollection AddErrorLogging(this IServiceCollection services, IAppSettings appSettings)
        {
            ElmahCore.Mvc.BuilderHelper.AddElmah<ElmahCore.XmlFileErrorLog>(services, options =>
            {
                options.LogPath = "~/ElmahLogs";
                options.OnError = (context, error) =>
                {
                    HidePrivateDetails(error);
                    return Task.CompletedTask;
                };

                if(appSettings.SecureElmahLogs)
                {
                    // Access is refused when either service can't be resolved or no principalities
                    // are returned, so only HasAdmin can grant it.
                    options.OnPermissionCheck = context =>
                    {
                        IRoleChecker roleChecker = context.RequestServices.GetService<IRoleChecker>();
                        IUserPrincipalityFactory userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();

                        if(roleChecker != null && userPrincipalityFactory != null)
                        {
                            UserPrincipalities userPrincipalities = userPrincipalityFactory.GetPrincipalities();
                            if(userPrincipalities != null)
                            {
                                return roleChecker.HasAdmin(userPrincipalities);
                            }
                        }

                        return false;
                    };
                }
            });

            return services;
        }

        /// <summary>
        /// Changes the error in place. Keys are matched on lower-cased substrings, so a server
        /// variable such as "Header_Authorization" or a form field such as "ApiKey" is replaced
        /// with ten asterisks.
        /// </summary>
        static void HidePrivateDetails(ElmahCore.Error error)
        {
            string mask = new string('*', 10);

            // Null keys are skipped because the lower-casing calls below would fail on them.
            foreach(string key in error.ServerVariables.AllKeys)
            {
                if(key != null)
                {
                    // Header_Cookie is matched exactly and case-sensitively; the other tests are
                    // broad substring checks on the key name, not on its value.
                    if(key == "Header_Cookie" || key.ToLowerInvariant().Contains("password") || key.ToLowerInvariant().Contains("key") || key.ToLowerInvariant().Contains("code") || key.ToLowerInvariant().Contains("auth"))
                    {
                        error.ServerVariables[key] = mask;
                    }
                }
            }
            foreach(string key in error.Form.AllKeys)
            {
                if(key != null)
                {
                    if(key.ToLowerInvariant().Contains("password") || key.ToLowerInvariant().Contains("key") || key.ToLowerInvariant().Contains("code") || key.ToLowerInvariant().Contains("auth"))
                    {
                        error.Form[key] = mask;
                    }
                    // The raw request body is stored under its own key. It is masked as a whole,
                    // and only when it mentions "password" in any casing.
                    if(key == "$request-body")
                    {
                        string body = error.Form[key];
                        if(body != null && body.ToLowerInvariant().Contains("password"))
                        {
                            error.Form[key] = mask;
                        }
                    }
                }
            }
            // Cookies are removed rather than masked. Only CULTURE-TOKEN and SETTINGS are kept,
            // and those names are compared case-sensitively.
            foreach(string key in error.Cookies.AllKeys)
            {
                if(key != "CULTURE-TOKEN" && key != "SETTINGS")
                {
                    error.Cookies.Remove(key);
                }
            }
        }
    }
}
