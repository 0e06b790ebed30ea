/*
 * Chooses a Plotly locale script for the current UI culture and renders it through RenderJs. When
 * no script applies, for example for region-specific English cultures such as "en-GB", it returns
 * empty HTML.
 */
using System.Globalization;
using RENBEBEX.PrinoNex.Infrastructure.UrlHelpers;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Services
{
    public static class PlotlyLocale
    {
        public static IHtmlContent RenderPlotlyLocaleJs(this IUrlHelper helper)
        {
            var path = string.Empty;
            // Requires a culture name of at least two characters; Substring throws on a shorter
            // one.
            var currentCulture = CultureInfo.CurrentUICulture.Name.Substring(0, 2);

            // "nn" and "lo" load from the vendor folder with an explicit ".js" extension, whatever
            // the region.
            if (currentCulture == "nn" ||
                currentCulture == "lo")
            {
                path = $"~/Content/dist/vendors/plotly/plotly-locale-{currentCulture}.js";
            }

            else if (CultureInfo.CurrentUICulture.Name.Length == 2)
            {
                // Neutral cultures map to a regional file for "pt" and "hi"; others use the
                // language code, so neutral "en" still yields "~/js/plotly-locale-en".
                if (currentCulture == "pt")
                {
                    path = "~/js/plotly-locale-pt-br";
                }

                else if (currentCulture == "hi")
                {
                    path = "~/js/plotly-locale-hi-in";
                }

                else
                {
                    path = $"~/js/plotly-locale-{currentCulture}";
                }
            }

            else if (currentCulture == "zh")
            {
                path = "~/js/plotly-locale-zh-cn";
            }

            else if (currentCulture != "en")
            {
                path = $"~/js/plotly-locale-{currentCulture}";
            }

            if (string.IsNullOrEmpty(path))
            {
                return new HtmlString(string.Empty);
            }

            return helper.RenderJs(path);
        }
    }
}
