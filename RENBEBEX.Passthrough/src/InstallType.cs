/*
 * The install kinds that InstallInfo derives from a version string.
 */
namespace RENBEBEX.Passthrough;

public enum InstallType
{
    WebView2,
    EdgeChromiumBeta,
    EdgeChromiumCanary,
    EdgeChromiumDev,
    NotInstalled
}
