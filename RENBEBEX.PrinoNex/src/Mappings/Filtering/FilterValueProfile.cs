using System.Collections.Generic;
using System.Globalization;
using AutoMapper;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Mappings.Filtering
{
    /// <summary>
    /// The pre-set values of the obligation filter options (ObligationFilterManager): each listed
    /// object gives its id, as invariant text, as the value the rules compare, and its name as the label.
    /// </summary>
    public class FilterValueProfile : Profile
    {
        public FilterValueProfile()
        {
            CreateMap<ObligationType, FilterValue>()
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Id.ToString(CultureInfo.InvariantCulture)))
                .ForMember(d => d.Label, o => o.MapFrom(s => s.Name));
            CreateMap<ObligationIssuingAuthority, FilterValue>()
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Id.ToString(CultureInfo.InvariantCulture)))
                .ForMember(d => d.Label, o => o.MapFrom(s => s.Name));
            CreateMap<ObligationConditionType, FilterValue>()
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Id.ToString(CultureInfo.InvariantCulture)))
                .ForMember(d => d.Label, o => o.MapFrom(s => s.Name));
            CreateMap<Contact, FilterValue>()
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Id.ToString(CultureInfo.InvariantCulture)))
                .ForMember(d => d.Label, o => o.MapFrom(s => s.Name));
            // Selections come as id and name pairs.
            CreateMap<KeyValuePair<int, string>, FilterValue>()
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Key.ToString(CultureInfo.InvariantCulture)))
                .ForMember(d => d.Label, o => o.MapFrom(s => s.Value));
        }
    }
}
