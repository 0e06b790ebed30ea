using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Utility.Security;

public static class HttpContextFeatureExtensions
{
    /// <summary>
    /// Whether the request's user holds the feature, asked of the feature check manager as
    /// FeatureAuthorize asks it.
    /// </summary>
    public static bool CurrentUserHasFeature(this HttpContext context, FeatureCode featureCode)
    {
        var principalities = context.RequestServices.GetRequiredService<IUserPrincipalityFactory>().GetPrincipalities();
        return context.RequestServices.GetRequiredService<IFeatureCheckManager>().HasAccessAsync(principalities, featureCode).GetAwaiter().GetResult();
    }
}
