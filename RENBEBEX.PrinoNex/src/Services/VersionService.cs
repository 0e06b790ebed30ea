/*
 * Reports the product version of the running assembly. The version is read from the version
 * resource of the assembly's file on disk and parsed into a VersionNumber.
 */
using System.Diagnostics;
using System.Reflection;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.PrinoNex.Services.Interfaces;

namespace RENBEBEX.PrinoNex.Services
{
    public class VersionService : IVersionService
    {
        public VersionNumber GetProductVersion()
        {
            var assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            return new VersionNumber(fileVersionInfo.ProductVersion);
        }
    }
}
