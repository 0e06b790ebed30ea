/*
 * Wraps a browser version string and sorts it into an InstallType by the channel name it contains,
 * with an empty string meaning not installed.
 */
namespace RENBEBEX.Passthrough;

public class InstallInfo
{
    public InstallInfo(string version) => Version = version;

    public string Version { get; }

    public InstallType InstallType
    {
        get
        {
            var version = Version;

            // The checks run in this order, so a string containing both "dev" and "beta" reports
            // Dev. Any other non-empty string counts as the stable WebView2 runtime.
            if (version.Contains("dev"))
            {
                return InstallType.EdgeChromiumDev;
            }
            else if (version.Contains("beta"))
            {
                return InstallType.EdgeChromiumBeta;
            }
            else if (version.Contains("canary"))
            {
                return InstallType.EdgeChromiumCanary;
            }
            else if (!string.IsNullOrEmpty(version))
            {
                return InstallType.WebView2;
            }
            else
            {
                return InstallType.NotInstalled;
            }
        }
    }
}
