/*
 * Registers AutoMapper conversions for constants. Requests map onto the domain Constant by
 * matching property names, and domain Constants map to responses with the update date, user id and
 * user name folded into one nested UpdateInfo object.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Calculations
{
    public class ConstantProfile : Profile
    {
        public ConstantProfile()
        {
            CreateMap<ConstantRequest, Constant>();
            CreateMap<Constant, ConstantResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse()
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }));
        }
    }
}
