/*
 * Maps threshold-breach query result rows to domain breach objects using AutoMapper. Pending-data
 * check rows become PendingDataBreach, and action-plan breach rows become Breach. Both maps are
 * registered in the constructor, and the prefixed source columns are renamed to the domain member
 * names.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.DAL.Results.ActionCentre;
using RENBEBEX.DAL.Results.Thresholds;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    public class ThresholdBreachProfile : BaseAlriViobaseProfile
    {
        public ThresholdBreachProfile()
        {
            CreateMap<CheckPendingDataResult, PendingDataBreach>()
                .ForMember(d => d.IsExceedance, o => o.MapFrom(s => s.bExceedance))
                .ForMember(d => d.IsTooComplicated, o => o.MapFrom(s => s.bTooComplicated))
                .ForMember(d => d.Importance, o => o.MapFrom(s => (BreachImportance?)s.lImportance))
                .ForMember(d => d.BreachAction, o => o.MapFrom(s => s.sAction))
                .ForMember(d => d.NumberOfDecimalPlaces, o => o.MapFrom(s => s.lDecimalPlaces))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sRuleName));

            CreateMap<ThresholdBreachForActionPlanResult, Breach>()
                .ForMember(d => d.TextValue, o => o.MapFrom(s => s.sText))
                .ForMember(d => d.NumericValue, o => o.MapFrom(s => s.dValue))
                .ForMember(d => d.DataDate, o => o.MapFrom(s => s.dtDate))
                .ForMember(d => d.BreachImportance, o => o.MapFrom(s => (BreachImportance)s.lImportance));
        }
    }
}
