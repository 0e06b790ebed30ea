/*
 * Adds an inline handler that, for each authenticated request with a user name, finds the user and
 * saves the current thread culture into that user's settings when the stored culture differs. The
 * request is always passed on afterwards, whether or not the user or a settings record was found.
 * It copies the thread culture as it stands when it runs, so it must come after whatever sets the
 * request culture.
 */
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Gateway.Entities;
using Microsoft.AspNetCore.Builder;
using System.Threading;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationUserPersonalSettingsCultureExtensions
    {
        public static IApplicationBuilder UseUserPersonalSettingsCultureHandler(this IApplicationBuilder builder)
        {
            builder.Use(next => async context =>
            {
                //Making sure we are operating with a wellformed user!
                if (context.User.Identity != null && context.User.Identity.IsAuthenticated && !string.IsNullOrEmpty(context.User.Identity.Name))
                {
                    // Resolved through ServiceLocator on each qualifying request.
                    IUserPersonalSettingsRepository userPersonalSettingsRepository = ServiceLocator.Current.Create<IUserPersonalSettingsRepository>();
                    IUserManager userManager = ServiceLocator.Current.Create<IUserManager>();
                    var user =  await userManager.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);
                    if (user != null)
                    {
                        var userPersonalSettings = await userPersonalSettingsRepository.GetAsync(new UpdateParameters() { UserId = user.Id }).ConfigureAwait(false);
                        // Writes only when values differ: stored "en-GB" with thread "da-DK"
                        // becomes "da-DK", while equal values skip the write. A missing settings
                        // record is not created.
                        if(userPersonalSettings != null && userPersonalSettings.Culture != Thread.CurrentThread.CurrentCulture.Name)
                        {
                            userPersonalSettings.Culture = Thread.CurrentThread.CurrentCulture.Name;
                            await userPersonalSettingsRepository.UpdateAsync(userPersonalSettings, new UpdateParameters() { UserId = user.Id}).ConfigureAwait(false);
                        }
                        
                    }

                }

                // Reached on every path, including when no user or settings were found.
                await next.Invoke(context).ConfigureAwait(false);
            });

            return builder;
        }
    }
}
