/*
 * Configures AutoMapper conversions between unit domain objects and their request and response
 * models, gathering the flat update fields into one nested update-information object in responses.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Variables;

namespace RENBEBEX.PrinoNex.Mappings.Variables
{
    public class UnitProfile : Profile
    {
        public UnitProfile()
        {
            CreateMap<Unit, UnitResponse>()
                .ForMember(d => d.Aliases, o =>
                {
                    o.MapFrom(s => s.Aliases);
                    // Reuses the aliases collection already on the destination instead of
                    // assigning a new instance.
                    o.UseDestinationValue();
                })
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }));

            // The update metadata and deletion flag are ignored, so mapping a request onto an
            // existing unit leaves them untouched.
            CreateMap<Models.Requests.Variables.UnitRequest, Unit>()
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.IsDeleted, o => o.Ignore())
                .ForMember(d => d.UpdateDate, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Aliases, o =>
                {
                    o.MapFrom(s => s.Aliases);
                    o.UseDestinationValue();
                });
        }
    }
}
