using System.Runtime.CompilerServices;
using RENBEBEX.MPService.Configuration;
using WixToolset.Dtf.WindowsInstaller;
using Xunit;

namespace RENBEBEX.Tests.MPServiceConfiguration;

public class CustomActionsTests
{
    /// <summary>
    /// Passes the port and install folder as custom action data and discards the session log.
    /// </summary>
    private static Session NewSession(string port, string installFolder) =>
        new Session(new CustomActionData($"PORTNUMBER={port};INSTALLFOLDER={installFolder}"), TextWriter.Null);

    /// <summary>The service's own settings file, the one the installer configures.</summary>
    private static string ServiceSettings([CallerFilePath] string here = "") =>
        Path.Combine(Path.GetDirectoryName(here), "..", "..", "..", "RENBEBEX.MPService", "appsettings.json");

    [Fact]
    public void ConfigureService_SetsPortInServiceSettings()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        string settings = Path.Combine(folder, "appsettings.json");
        // Works on a copy so the service's own file is never changed.
        File.Copy(ServiceSettings(), settings);

        ActionResult result = CustomActions.ConfigureService(NewSession("5123", folder));

        Assert.Equal(ActionResult.Success, result);
        string text = File.ReadAllText(settings);
        Assert.Contains("\"Urls\": \"http://localhost:5123\"", text);
        Assert.DoesNotContain("localhost:5000", text);
    }

    [Fact]
    public void ConfigureService_MissingSettingsFile_Fails()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;

        Assert.Equal(ActionResult.Failure, CustomActions.ConfigureService(NewSession("5123", folder)));
        // A failed run must not leave a new settings file behind.
        Assert.False(File.Exists(Path.Combine(folder, "appsettings.json")));
    }
}
