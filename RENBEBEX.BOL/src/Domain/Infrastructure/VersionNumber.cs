/*
 * Wraps a version string set once in the constructor. ToString returns it unchanged, so a null
 * input stays null.
 */
namespace RENBEBEX.BOL.Domain.Infrastructure
{
    public class VersionNumber
    {
        public VersionNumber(string versionNumber)
        {
            Version = versionNumber;
        }

        public string Version { get; private set; }

        public override string ToString()
        {
            return Version;
        }
    }
}
