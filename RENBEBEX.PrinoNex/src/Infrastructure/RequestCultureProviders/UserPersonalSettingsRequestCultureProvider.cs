/*
 * Takes the request culture from the culture saved in the signed-in user's personal settings and
 * uses it for both culture and UI culture. It returns null, so the next provider decides, when the
 * user is anonymous or has no name, is unknown, or has no profile or an empty culture value.
 */
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Gateway.Entities;

using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;

namespace RENBEBEX.PrinoNex.Infrastructure.RequestCultureProviders;

public class UserPersonalSettingsRequestCultureProvider : IRequestCultureProvider
{
    public async Task<ProviderCultureResult?> DetermineProviderCultureResult(HttpContext httpContext)
    {
        if (httpContext.User.Identity is null || httpContext.User.Identity.IsAuthenticated is false || httpContext.User.Identity.Name is null)
        {
            return null;
        }

        // Both services are created through ServiceLocator rather than the request's service
        // provider.
        var userPersonalSettingsRepository = ServiceLocator.Current.Create<IUserPersonalSettingsRepository>();
        var userManager = ServiceLocator.Current.Create<IUserManager>();

        var user = await userManager.GetUserAsync(httpContext.User.Identity.Name).ConfigureAwait(false);

        if (user is null)
        {
            return null;
        }

        var profile = await userPersonalSettingsRepository.GetAsync(new UpdateParameters() { UserId = user.Id }).ConfigureAwait(false);

        if (profile is null || string.IsNullOrEmpty(profile.Culture))
        {
            return null;
        }

        return new ProviderCultureResult(profile.Culture, profile.Culture);
    }
}
