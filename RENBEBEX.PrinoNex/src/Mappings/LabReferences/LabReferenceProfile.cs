/*
 * Maps lab references to responses and from requests. Responses nest the update fields in
 * UpdateInfo. Requests fill the domain object's existing collections from user-defined values and
 * document IDs, and leave its update fields alone.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.LabReferences;
using RENBEBEX.PrinoNex.Models.Requests.LabReferences;
using RENBEBEX.PrinoNex.Models.Responses.LabReferences;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.LabReferences;

public class LabReferenceProfile : Profile
{
    public LabReferenceProfile()
    {
        _ = CreateMap<LabReference, LabReferenceResponse>()
            .ForMember(d => d.UserDefinedValues, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.UserDefinedValues);
            })
            .ForMember(d => d.UpdateInfo, o => o.MapFrom(s =>
                new UpdateInformationResponse
                {
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername,
                    Date = s.UpdateDate
                }));

        // Because the three update fields are ignored, mapping a request onto an existing lab
        // reference keeps whatever values it already holds.
        _ = CreateMap<LabReferenceRequest, LabReference>()
            .ForMember(d => d.UserDefinedValues, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.UserDefinedValues);
            })
            .ForMember(d => d.UpdateDate, o => o.Ignore())
            .ForMember(d => d.UpdateUserId, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.Documents, o =>
            {
                // Each ID in DocumentIds becomes a Documents element, so AutoMapper needs a map
                // from the ID type to the document type.
                o.MapFrom(s => s.DocumentIds);
                o.UseDestinationValue();
            });
    }
}
