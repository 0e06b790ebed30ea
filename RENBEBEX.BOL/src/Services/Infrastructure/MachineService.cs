using System.Globalization;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;

namespace RENBEBEX.BOL.Services.Infrastructure
{
    /// <summary>
    /// Details of the machine the program runs on, as the activation and licence checks send and
    /// compare them.
    /// </summary>
    public class MachineService : IMachineService
    {
        public string Name => Environment.MachineName;

        public string OSVersion => Environment.OSVersion.VersionString;

        public int Processors => Environment.ProcessorCount;

        public double RAMSizeInGB()
        {
            return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024d * 1024d * 1024d);
        }

        public string OSCulture => CultureInfo.InstalledUICulture.Name;
    }
}
