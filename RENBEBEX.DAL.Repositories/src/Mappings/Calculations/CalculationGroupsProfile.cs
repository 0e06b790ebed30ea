/*
 * Configures AutoMapper maps from calculation group result rows to domain CalculationGroup objects
 * and to id/name pairs; members not named in ForMember fall back to AutoMapper's name matching.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Results.Calculations;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.Calculations
{
    public class CalculationGroupsProfile:BaseAlriViobaseProfile
    {
        public CalculationGroupsProfile()
        {
            CreateMap<CalculationGroupResult, CalculationGroup>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lCalcGroupId))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.ResultSamplePointId, o => o.MapFrom(s => s.lResultLocationSPTId))
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted));
            CreateMap<DeletedCalculationGroupResult, CalculationGroup>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lCalcGroupId))
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.Name));

            // ConstructUsing builds the pair from the id and long name, because KeyValuePair has
            // no settable members for AutoMapper to fill.
            CreateMap<CalculationGroupsForSamplePointResult, KeyValuePair<int, string>>().ConstructUsing(
                s => new KeyValuePair<int, string>(s.lCalcGroupId, s.sLongName)
            );
        }
    }
}
