/*
 * Configures AutoMapper to build a visit variable from a domain variable. A flag passed in the
 * mapping context chooses the long or short name, a non-empty unit is appended in brackets, and
 * the variable type ID maps to Type.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Variable;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Mappings.SampleTemplates
{
    public class VariableProfile : Profile
    {
        public VariableProfile()
        {

            CreateMap<Domain.Variables.Variable, VisitVariable>()
                .ForMember(dest => dest.Name, opts => opts.MapFrom((src, dest, destMember, resContext) =>
                {
                    // Callers must put a bool under "LongNameVariables" in the mapping items, or
                    // this lookup throws.
                    var name = (bool)resContext.Items["LongNameVariables"]
                        ? src.LongName
                        : src.ShortName;

                    if (!string.IsNullOrEmpty(src.Unit))
                    {
                        name += $" ({src.Unit})";
                    }

                    return name;
                }))
                .ForMember(dest => dest.Type, opts => opts.MapFrom(src => src.VariableTypeId));
        }
    }
}
