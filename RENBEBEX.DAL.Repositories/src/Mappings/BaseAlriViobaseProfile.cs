/*
 * Base AutoMapper profile that strips the listed lowercase prefixes from source and destination
 * member names before matching them by convention.
 */
using AutoMapper;

namespace RENBEBEX.DAL.Repositories.Mappings {
    public abstract class BaseAlriViobaseProfile : Profile {
        public BaseAlriViobaseProfile() {
            RecognizePrefixes("b", "d", "dt", "f", "g", "i", "l", "o", "s", "y", "u");
            RecognizeDestinationPrefixes("b", "d", "dt", "f", "g", "i", "l", "o", "s", "y", "u");
        }
    }
}
