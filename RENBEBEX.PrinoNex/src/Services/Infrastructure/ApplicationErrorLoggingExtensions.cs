/*
 * Adds ELMAH error logging that writes XML files under the application's ElmahLogs folder. An
 * admin-only permission check is added when application settings ask for it.
 */
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using ElmahCore;
using ElmahCore.Mvc;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public static class ApplicationErrorLoggingExtensions
    {
        public static IServiceCollection AddErrorLogging(this IServiceCollection services, IAppSettings appSettings)
        {
            services
                .AddElmah<XmlFileErrorLog>(options =>
                {
                    {
                        options.LogPath = "~/ElmahLogs";
                        // When SecureElmahLogs is false, no permission callback is installed here.
                        if (appSettings.SecureElmahLogs)
                        {
                            // The role checker and principal factory are resolved from the current
                            // request's services. Access is granted only when both resolve, the
                            // factory returns principalities and HasAdmin accepts them. Every
                            // other path returns false.
                            options.OnPermissionCheck = (context) =>
                            {
                                var roleChecker = context.RequestServices.GetService<IRoleChecker>();
                                var principalFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();
                                if (roleChecker != null && principalFactory != null)
                                {
                                    var principalities = principalFactory.GetPrincipalities();
                                    if (principalities != null)
                                    {
                                        return roleChecker.HasAdmin(principalities);
                                    }
                                }
                                return false;
                            };
                        }
                    }
                });
            return services;
        }
    }
}
