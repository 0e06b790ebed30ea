using AutoMapper;
using RENBEBEX.DAL.Results.Calculations;

namespace RENBEBEX.DAL.Repositories.Mappings.Calculations;

/// <summary>
/// This AutoMapper profile maps elements between the query and domain layers.
/// </summary>
public class ConstantsProfile : BaseAlriViobaseProfile
{
    /// <summary>
    /// This AutoMapper profile maps elements between the query and domain layers.
    /// </summary>
    public ConstantsProfile()
    {
        // Only these four members have differing source names; any other Constant member is filled
        // by AutoMapper name matching. The update user is kept as a numeric ID, unlike calculation
        // suites, which carry a username.
        CreateMap<ConstantResult, RENBEBEX.BOL.Domain.Calculations.Constant>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lConstantID))
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sConstantName))
            .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
            .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
        ;
    }
}
