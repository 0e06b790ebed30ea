/*
 * Renders link and script tags whose URLs end in a version query taken from this assembly's file
 * version, so a new file version changes every resource URL. Each public method funnels into
 * RenderScript, which resolves app-relative paths and fills in the tag template.
 */
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Infrastructure.UrlHelpers;

public static class ResourceVersioningUrlHelper
{
    /// <summary>
    /// Placeholders: {0} is the path, {1} the version and {2} the media attribute or empty. The
    /// script template has no {2}, which string.Format ignores.
    /// </summary>
    private static string _cssScriptTag = "<link href='{0}?v={1}' rel='stylesheet' {2} />";
    private static string _jsScriptTag = "<script type='text/javascript' src='{0}?v={1}'></script>";

    public static IHtmlContent RenderCss(this IUrlHelper helper, string fileName)
    {
        return RenderScript(helper, fileName, _cssScriptTag, string.Empty);
    }

    public static IHtmlContent RenderCss(this IUrlHelper helper, string fileName, string media)
    {
        return RenderScript(helper, fileName, _cssScriptTag, media);
    }

    public static IHtmlContent RenderJs(this IUrlHelper helper, string fileName)
    {
        string scriptTag = _jsScriptTag;

        // A file name that already has a query string gets &v= instead of ?v=, so app.js?lang=en
        // becomes app.js?lang=en&v= followed by the version.
        if (fileName.Contains("?"))
        {
            scriptTag = scriptTag.Replace("?", "&");
        }

        return RenderScript(helper, fileName, scriptTag, string.Empty);
    }

    /// <summary>
    /// The caller's template gets the same swap, which replaces every ? in it.
    /// </summary>
    public static IHtmlContent RenderJsFormat(this IUrlHelper helper, string scriptTag, string fileName)
    {
        if (fileName.Contains("?"))
        {
            scriptTag = scriptTag.Replace("?", "&");
        }

        return RenderScript(helper, fileName, scriptTag, string.Empty);
    }

    private static IHtmlContent RenderScript(this IUrlHelper helper, string fileName, string scriptTag, string mediaValue)
    {
        // Only paths containing ~ go through Content, which maps an app-relative path such as
        // ~/css/site.css under the app's base path.
        if (fileName.Contains("~"))
        {
            fileName = helper.Content(fileName);
        }

        string version = GetApplicationVersion();

        if (!string.IsNullOrWhiteSpace(mediaValue))
        {
            mediaValue = "media='" + mediaValue + "'";
        }

        string html = string.Format(CultureInfo.InvariantCulture, scriptTag, fileName, version, mediaValue);

        var script = new HtmlString(html);

        return script;
    }

    private static string GetApplicationVersion()
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
        return fileVersionInfo.FileVersion;
    }
}
