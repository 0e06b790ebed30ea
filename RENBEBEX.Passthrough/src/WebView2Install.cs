/*
 * Reads the installed WebView2 runtime version and wraps it in an InstallInfo. Any lookup failure
 * becomes an empty string, which InstallInfo reports as NotInstalled.
 */
namespace RENBEBEX.Passthrough;

public static class WebView2Install
{
    public static InstallInfo GetInfo()
    {
        return new InstallInfo(GetWebView2Version());
    }

    private static string GetWebView2Version()
    {
        try
        {
            return Microsoft.Web.WebView2.Core.CoreWebView2Environment.GetAvailableBrowserVersionString();
        }
        catch (System.Exception)
        {
            return "";
        }
    }
}
