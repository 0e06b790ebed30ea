/*
 * Registers AutoMapper mappings that turn sample type domain objects into response shapes and
 * key/value pairs, and copy a save request onto a sample type while leaving its update audit
 * fields and sample point untouched.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.PrinoNex.Models.Requests.SampleType;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTypes;

namespace RENBEBEX.PrinoNex.Mappings.SampleTypes;

public class SampleTypeProfile : Profile
{
    public SampleTypeProfile()
    {
        // Builds each pair from Id as key and Name as value, because KeyValuePair has no settable
        // members to map onto.
        CreateMap<FilteredSampleType, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

        CreateMap<FilteredSampleType, FilteredSampleTypeResponse>();

        // Folds the three flat update fields into one nested UpdateInfo object.
        CreateMap<SampleType, SampleTypeResponse>()
			.ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse()
            {
                Date = s.UpdateDate,
                UserId = s.UpdateUserId,
                UserName = s.UpdateUsername
            }))
            .ForMember(d => d.Aliases, o =>
            {
                // Fills the destination's existing aliases collection rather than assigning a new
                // one.
                o.UseDestinationValue();
                o.MapFrom(s => s.Aliases);
            });

        CreateMap<SampleTypeSaveRequest, SampleType>()
            .ForMember(d => d.UpdateDate, o => o.Ignore())
            .ForMember(d => d.UpdateUserId, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.SamplePointId, o => o.Ignore())
            .ForMember(d => d.Aliases, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.Aliases);
            });
    }
}
