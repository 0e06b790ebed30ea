/*
 * Exposes the machine name, OS version and culture, processor count and RAM size in gigabytes.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Infrastructure;

public interface IMachineService
{
    string Name { get; }

    string OSVersion { get; }

    int Processors { get; }

    double RAMSizeInGB();

    string OSCulture { get; }
}
