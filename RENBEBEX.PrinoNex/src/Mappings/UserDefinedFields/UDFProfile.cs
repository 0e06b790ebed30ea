/*
 * AutoMapper maps between the user-defined field domain types and their request and response
 * models. Field types and groups also map to key/value pairs of Id and Name.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Mappings.UserDefinedFields
{
    public class UDFProfile : Profile
    {
        public UDFProfile()
        {
            // ReverseMap also creates the request-to-domain map, so one line covers both
            // directions.
            CreateMap<CustomUserDefinedField, CustomUserDefinedFieldRequest>()
                .ReverseMap();

            // KeyValuePair has no settable members, so the pair is built through its constructor
            // from Id and Name.
            CreateMap<CustomUserDefinedFieldType, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

            CreateMap<CustomUserDefinedField, CustomUserDefinedFieldResponse>();

            // These four members are ignored, so the map neither fills them nor reports them as
            // unmapped; they stay at default until other code sets them.
            CreateMap<CustomUserDefinedField, UserDefinedFieldWithValuesResponse>()
                .ForMember(d => d.Choice, o => o.Ignore())
                .ForMember(d => d.Value, o => o.Ignore())
                .ForMember(d => d.Date, o => o.Ignore())
                .ForMember(d => d.GroupId, o => o.Ignore())
                ;

            // ReverseMap adds the pair-to-group direction.
            CreateMap<CustomUserDefinedFieldGroup, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name))
                .ReverseMap()
                ;

            // UserDefinedFields is ignored, so mapping a group request never sets the group's
            // field collection.
            CreateMap<CustomUserDefinedFieldGroupRequest, CustomUserDefinedFieldGroup>()
                .ForMember(d => d.UserDefinedFields, o => o.Ignore())
                ;
            CreateMap<CustomUserDefinedFieldGroup, CustomUserDefinedFieldGroupResponse>();
        }
    }
}
