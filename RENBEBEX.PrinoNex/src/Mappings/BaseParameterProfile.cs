/*
 * Abstract AutoMapper profile for subclassing; its constructor sets p-prefix matching before any
 * subclass maps are created.
 */
using AutoMapper;

namespace RENBEBEX.PrinoNex.Mappings
{
    public abstract class BaseParameterProfile : Profile
    {
        protected BaseParameterProfile()
        {
            // So pdtStart on one side matches Start on the other, in both directions.
            RecognizePrefixes(new[] { "pb", "pd", "pdt", "pf", "pl", "po", "ps" });
            RecognizeDestinationPrefixes(new[] { "pb", "pd", "pdt", "pf", "pl", "po", "ps" });
        }
    }
}
