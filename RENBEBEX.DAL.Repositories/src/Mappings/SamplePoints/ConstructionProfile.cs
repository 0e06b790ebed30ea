/*
 * AutoMapper profile that turns construction query rows into Construction domain objects, copying
 * prefixed columns onto named properties and gathering the ten user-defined text columns into
 * numbered key/value pairs.
 */
using RENBEBEX.DAL.Results.SamplePoints;
using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.DAL.Repositories.Mappings.SamplePoints;
public class ConstructionProfile : BaseAlriViobaseProfile
{
    public ConstructionProfile()
    {
        CreateMap<GetConstructionResult, Construction>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lConstructionId))
            .ForMember(d => d.ConstructionDate, o => o.MapFrom(s => s.dtConstruction))
            .ForMember(d => d.UserDefinedValues, o =>
            {
                // Keeps the list instance already on the destination and fills it, rather than
                // assigning a new one.
                o.UseDestinationValue();
                // Key n always pairs with column sUDFn, and null columns still get an entry, so
                // the list always has ten items, e.g. (3, "abc") from sUDF3.
                o.MapFrom((s, _) => new List<KeyValuePair<int, string>>()
                {
                    new(1, s.sUDF1), new(2, s.sUDF2), new(3, s.sUDF3), new(4, s.sUDF4), new(5, s.sUDF5),
                    new(6, s.sUDF6), new(7, s.sUDF7), new(8, s.sUDF8), new(9, s.sUDF9), new(10, s.sUDF10),
                });
            });
    }
} 
