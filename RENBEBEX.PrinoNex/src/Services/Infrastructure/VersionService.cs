/*
 * Reads the ProductVersion string from the file version resource of the assembly containing this
 * code and wraps it in a VersionNumber. The file is read on every call.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using System.Diagnostics;
using System.Reflection;

namespace RENBEBEX.PrinoNex.Services.Infrastructure;

public class VersionService : IVersionService
{
    public VersionNumber GetProductVersion()
    {
        var assembly = Assembly.GetExecutingAssembly();

        var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);

        var version = new VersionNumber(fileVersionInfo.ProductVersion);

        return version;
    }
}
