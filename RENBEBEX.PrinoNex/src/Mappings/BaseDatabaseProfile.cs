/*
 * AutoMapper profile that matches member names after stripping a short type prefix on either side.
 */
using AutoMapper;

namespace RENBEBEX.PrinoNex.Mappings
{
    public class BaseDatabaseProfile : Profile
    {
        public BaseDatabaseProfile()
        {
            // Source member sName can fill destination Name, and the destination call lets Name
            // fill sName.
            RecognizePrefixes(new[] { "b", "d", "dt", "f", "g", "i", "l", "o", "s", "y" });
            RecognizeDestinationPrefixes(new[] { "b", "d", "dt", "f", "g", "i", "l", "o", "s", "y" });
        }
    }
}
