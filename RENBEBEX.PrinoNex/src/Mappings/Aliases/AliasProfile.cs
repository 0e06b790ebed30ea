/*
 * Registers AutoMapper maps that turn alias requests into domain aliases and domain aliases into
 * responses. A validation request is flattened into a check object, and its five filter fields are
 * drawn from keyed user-defined values. Multi-column aliases map from requests by name, and in
 * responses their update fields are gathered into one nested object.
 */
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.PrinoNex.Models.Requests.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Aliases
{
    public class AliasProfile : Profile
    {
        public AliasProfile()
        {
            // UseDestinationValue makes AutoMapper fill the collection already on the destination
            // instead of assigning a new one.
            CreateMap<AliasRequest, BOL.Domain.Aliases.Alias>().ForMember(d => d.FilterUserDefinedValues, o => { o.MapFrom(s => s.FilterUserDefinedValues); o.UseDestinationValue(); });
            CreateMap<ValidateAliasRequest, AliasCheck>()
                .ForMember(d => d.ObjectType, o => o.Ignore())
                .ForMember(d => d.AliasId, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.Alias, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.FilterUDF1, o => o.MapFrom(s => s.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 1).Value))
                .ForMember(d => d.FilterUDF2, o => o.MapFrom(s => s.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 2).Value))
                .ForMember(d => d.FilterUDF3, o => o.MapFrom(s => s.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 3).Value))
                .ForMember(d => d.FilterUDF4, o => o.MapFrom(s => s.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 4).Value))
                .ForMember(d => d.FilterUDF5, o => o.MapFrom(s => s.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 5).Value));
            CreateMap<BOL.Domain.Aliases.Alias, AliasResponse>().ForMember(d => d.FilterUserDefinedValues, o => { o.MapFrom(s => s.FilterUserDefinedValues); o.UseDestinationValue(); });

            // The three flat update fields become one UpdateInformationResponse.
            CreateMap<MultiColumnAlias, MultiColumnAliasResponse>().ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse() { UserId = s.UpdateUserId, UserName = s.UpdateUsername, Date = s.UpdateDate }));
            // Members are matched by name only, with no custom rules.
            CreateMap<MultiColumnAliasRequest, MultiColumnAlias>();
        }
    }
}
