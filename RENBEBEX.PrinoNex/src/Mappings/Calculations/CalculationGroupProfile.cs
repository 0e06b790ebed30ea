/*
 * Configures AutoMapper maps for calculation groups: the domain object to a response and to a name
 * pair, and a request back to the domain object. The response folds the three update fields into
 * one nested UpdateInfo object, and the request's document IDs fill the group's Documents
 * collection.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Calculations;

public class CalculationGroupProfile : Profile
{
    public CalculationGroupProfile()
    {
        _ = CreateMap<CalculationGroup, CalculationGroupResponse>()
            .ForMember(d => d.Documents, o =>
            {
                o.MapFrom(s => s.Documents);
                // UseDestinationValue keeps the destination's existing collection instance and
                // fills it, rather than assigning a new one.
                o.UseDestinationValue();
            })
            .ForMember(d => d.UpdateInfo, o => o.MapFrom(s =>
                new UpdateInformationResponse
                {
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername,
                    Date = s.UpdateDate
                }));

        _ = CreateMap<CalculationGroupRequest, CalculationGroup>()
            .ForMember(d => d.Documents, o =>
            {
                o.MapFrom(s => s.DocumentIds);
                o.UseDestinationValue();
            });

        _ = CreateMap<CalculationGroup, EntityNamePairResponse>();
    }
}
