/*
 * Maps a browser's first Accept-Language entry of en-AU to en-GB for both culture and UI culture.
 * In all other cases it returns null, which lets the next culture provider decide.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Primitives;

namespace RENBEBEX.PrinoNex.Infrastructure.RequestCultureProviders;

public class OverrideCultureProvider : IRequestCultureProvider
{
    public Task<ProviderCultureResult?> DetermineProviderCultureResult(HttpContext httpContext)
    {
        var typedHeaders = httpContext.Request.GetTypedHeaders();
        var userLanguages = typedHeaders.AcceptLanguage;

        // Only the first parsed entry is checked, and its value must equal "en-AU" exactly. So
        // "en-au", or en-AU listed second, is not mapped.
        if (userLanguages.Count > 0 && userLanguages[0].Value == "en-AU")
        {
            return Task.FromResult<ProviderCultureResult?>(new ProviderCultureResult("en-GB", "en-GB"));
        }

        return Task.FromResult<ProviderCultureResult?>(null);
    }
}
