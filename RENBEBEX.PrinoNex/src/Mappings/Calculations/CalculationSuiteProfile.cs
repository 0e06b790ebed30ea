/*
 * Defines AutoMapper maps for calculation suites: domain to response, with update user and date
 * folded into a nested UpdateInfo object, and request back to domain.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Calculations;

public class CalculationSuiteProfile : Profile
{
    public CalculationSuiteProfile()
    {
        _ = CreateMap<CalculationSuite, CalculationSuiteResponse>()
            .ForMember(d => d.UpdateInfo, o => o.MapFrom(s =>
            new UpdateInformationResponse
            {
                UserId = s.UpdateUserId,
                UserName = s.UpdateUsername,
                Date = s.UpdateDate
            }));

        // This map only matches members by name; nothing is ignored or remapped.
        _ = CreateMap<CalculationSuiteRequest, CalculationSuite>();
    }
}
