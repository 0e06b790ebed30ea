/*
 * AutoMapper profile that turns a Variable into a VisitVariable. The name is built from the long
 * or short name plus any unit, and Type is taken from VariableTypeId. Members that only hold
 * per-visit data, such as the value, previous readings, options, validation, template name and
 * already-entered flag, are ignored so the caller can fill them later.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Variables;
using System.Globalization;

namespace RENBEBEX.BOL.Mappings.Variables
{
    public class VariableProfile : Profile
    {
        public VariableProfile()
        {
            CreateMap<Variable, VisitVariable>()
                .ForMember(d => d.Name, o => o.MapFrom((s, d, destMember, resContext) =>
                {
                    // The caller must pass "LongNameVariables" in the mapping Items. A missing key
                    // throws, and a value that is not a bool fails the cast.
                    var isLongName = (bool)resContext.Items["LongNameVariables"];

                    var name = isLongName ? s.LongName : s.ShortName;
                    // A unit is appended in brackets only when it is not empty. LongName "Flow"
                    // with Unit "l/s" gives "Flow (l/s)"; with an empty Unit the result is just
                    // "Flow".
                    if (!string.IsNullOrEmpty(s.Unit))
                    {
                        name += string.Format(CultureInfo.InvariantCulture, " ({0})", s.Unit);
                    }

                    return name;
                }))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.VariableTypeId))
                .ForMember(d => d.Value, o => o.Ignore())
                .ForMember(d => d.PreviousReadings, o => o.Ignore())
                .ForMember(d => d.Options, o => o.Ignore())
                .ForMember(d => d.Validation, o => o.Ignore())
                .ForMember(d => d.TemplateName, o => o.Ignore())
                .ForMember(d => d.AlreadyEntered, o => o.Ignore());
        }
    }
}
