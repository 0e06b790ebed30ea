using RENBEBEX.PrinoNex.Infrastructure.UrlHelpers;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using WebOptimizer;

namespace RENBEBEX.PrinoNex.Utility;

public static class WebBundleHtmlHelperExtensions
{
    /// <summary>
    /// The script tag of the front-end bundle of that name, served by the bundle pipeline at /js/{name}
    /// (as Initialisation/BundleConfig names its script bundles); nothing when the pipeline has no such bundle.
    /// </summary>
    public static Task<IHtmlContent> WebBundleAsync(this IHtmlHelper html, string name)
    {
        var services = html.ViewContext.HttpContext.RequestServices;
        if (!services.GetRequiredService<IAssetPipeline>().TryGetAssetFromRoute("/js/" + name, out IAsset asset))
        {
            return Task.FromResult<IHtmlContent>(HtmlString.Empty);
        }

        return Task.FromResult(services.GetRequiredService<IUrlHelperFactory>().GetUrlHelper(html.ViewContext).RenderJs("~" + asset.Route));
    }
}
