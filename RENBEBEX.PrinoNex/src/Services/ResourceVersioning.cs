/*
 * Builds link and script tags whose URLs carry ?v= followed by the file version of this assembly,
 * so the tag changes whenever the assembly version changes. RenderCss and RenderJs pick the
 * template and pass it to RenderScript. RenderScript resolves ~ paths, adds the optional media
 * attribute and fills the template.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;

namespace RENBEBEX.PrinoNex.Services
{
    public static class ResourceVersioning
    {
        private static string cssScriptTag = "<link href='{0}?v={1}' rel='stylesheet' {2} />";
        private static string jsScriptTag = "<script type='text/javascript' src='{0}?v={1}'></script>";
        
        private static IHtmlString RenderScript(string fileName, string scriptTag, string mediaValue)
        {
            // A ~ path is resolved against the application root by a throwaway Control, for
            // example ~/css/site.css becomes /app/css/site.css when the site runs under /app.
            if (fileName.Contains("~"))
            {
                using (var control = new Control())
                {
                    fileName = control.ResolveUrl(fileName);
                }
            }
            
            var version = GetApplicationVersion();
            
            // Without a media value, the {2} slot is filled with an empty string.
            if (!String.IsNullOrWhiteSpace(mediaValue))
            {
                mediaValue = "media='" + mediaValue + "'";
            }
            
            var result = String.Format(CultureInfo.InvariantCulture, scriptTag, fileName, version, mediaValue);
            var htmlString = new HtmlString(result);
            
            return htmlString;
        }
        
        public static IHtmlString RenderCss(string fileName)
        {
            return RenderScript(fileName, cssScriptTag, String.Empty);
        }
        
        public static IHtmlString RenderCss(string fileName, string media)
        {
            return RenderScript(fileName, cssScriptTag, media);
        }
        
        public static IHtmlString RenderJs(string fileName)
        {
            var tag = jsScriptTag;
            // If the file already has a query, the template's single ? becomes &, so app.js?x=1
            // gets app.js?x=1&v=2.1.0.5.
            if (fileName.Contains("?"))
            {
                tag = tag.Replace("?", "&");
            }
            return RenderScript(fileName, tag, String.Empty);
        }
        
        private static string GetApplicationVersion()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var fileVersionInfo =
                System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            var version = fileVersionInfo.FileVersion;

            return version;
        }
    }
}
