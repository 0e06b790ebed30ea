/*
 * Registers AutoMapper maps that turn threshold-rule table rows and two query-result shapes into
 * the domain types ThresholdRule and ThresholdRuleListItem. Stored byte codes are cast straight to
 * enums. A null filter mode or comparison type becomes None, a null status becomes the StatusState
 * with value 0, and other nullable codes stay null. Destination members not named here are left to
 * AutoMapper's name matching.
 */
using AutoMapper;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Results.Thresholds;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds;

public class ThresholdRuleProfile : BaseAlriViobaseProfile
{
    public ThresholdRuleProfile()
    {
        // Full table-row map. When yNumericFilter is null the mode becomes FilterMode.None; a
        // stored 2 becomes (FilterMode)2 with no range check. The constraint, interpolation,
        // location mapping and month codes cast to nullable enums, so a null column keeps the
        // setting unset. NumericFilterLevelTypeId reads lThresholdLevelTypeID, not a
        // numeric-filter column. Sources is ignored, so the map never fills it and callers must
        // load it separately.
        CreateMap<tblThresholdRule, ThresholdRule>()
            .ForMember(dest => dest.NumericFilterMode, opt => opt.MapFrom(s => s.yNumericFilter == null ? FilterMode.None : (FilterMode)s.yNumericFilter))
            .ForMember(dest => dest.NumericFilterObjectId, opt => opt.MapFrom(s => s.lNumericFilterObjectID))
            .ForMember(dest => dest.NumericFilterConstraint, opt => opt.MapFrom(s => (FilterConstraint?)s.yNumericFilterType))
            .ForMember(dest => dest.NumericFilterLow, opt => opt.MapFrom(s => s.dFilterLow))
            .ForMember(dest => dest.NumericFilterHigh, opt => opt.MapFrom(s => s.dFilterHigh))
            .ForMember(dest => dest.NumericFilterInterpolation, opt => opt.MapFrom(s => (InterpolationRule?)s.yNumericFilterInterpolation))
            .ForMember(dest => dest.NumericFilterLocationMapping, opt => opt.MapFrom(s => (LocationMapping?)s.yNumericFilterLocationMapping))
            .ForMember(dest => dest.NumericFilterSamplePointId, opt => opt.MapFrom(s => s.lNumericFilterSamplePointID))
            .ForMember(dest => dest.NumericFilterLevelTypeId, opt => opt.MapFrom(s => s.lThresholdLevelTypeID))
            .ForMember(dest => dest.TimeFilterMonth, opt => opt.MapFrom(s => s.bFilterMonth))
            .ForMember(dest => dest.TimeFilterTime, opt => opt.MapFrom(s => s.bFilterTime))
            .ForMember(dest => dest.TimeFilterMonday, opt => opt.MapFrom(s => s.bFilterMonday))
            .ForMember(dest => dest.TimeFilterTuesday, opt => opt.MapFrom(s => s.bFilterTuesday))
            .ForMember(dest => dest.TimeFilterWednesday, opt => opt.MapFrom(s => s.bFilterWednesday))
            .ForMember(dest => dest.TimeFilterThursday, opt => opt.MapFrom(s => s.bFilterThursday))
            .ForMember(dest => dest.TimeFilterFriday, opt => opt.MapFrom(s => s.bFilterFriday))
            .ForMember(dest => dest.TimeFilterSaturday, opt => opt.MapFrom(s => s.bFilterSaturday))
            .ForMember(dest => dest.TimeFilterSunday, opt => opt.MapFrom(s => s.bFilterSunday))
            .ForMember(dest => dest.TimeFilterEndTime, opt => opt.MapFrom(s => s.dtFilterEndTime))
            .ForMember(dest => dest.TimeFilterStartTime, opt => opt.MapFrom(s => s.dtFilterStartTime))
            .ForMember(dest => dest.TimeFilterEndMonth, opt => opt.MapFrom(s => (Month?)s.yEndMonth))
            .ForMember(dest => dest.TimeFilterStartMonth, opt => opt.MapFrom(s => (Month?)s.yStartMonth))
            .ForMember(dest => dest.AllSources, opt => opt.MapFrom(s => s.bAllSources))
            .ForMember(dest => dest.Status, opt => opt.MapFrom(s => (StatusState)(s.lStatusID ?? 0)))
            .ForMember(dest => dest.UpdateDateTime, opt => opt.MapFrom(s => s.dtUpdate))
            .ForMember(dest => dest.UpdateUserId, opt => opt.MapFrom(s => s.lUpdateUserID))
            .ForMember(dest => dest.Sources, opt => opt.Ignore());

        // List-row map. IsDefault is true only when IsInDefaultStatus equals exactly 1, so 0 or 2
        // both give false. A null yComparisonType becomes ComparisonType.None rather than a null
        // or zero cast.
        CreateMap<ThresholdThresholdRuleResult, ThresholdRuleListItem>()
            .ForMember(dest => dest.ThresholdRuleId, opt => opt.MapFrom(s => s.lThresholdRuleId))
            .ForMember(dest => dest.RuleName, opt => opt.MapFrom(s => s.sRuleName))
            .ForMember(dest => dest.IsDefault, opt => opt.MapFrom(s => s.IsInDefaultStatus == 1))
            .ForMember(dest => dest.ComparisonType, opt => opt.MapFrom(s => s.yComparisonType == null ? ComparisonType.None : (ComparisonType)s.yComparisonType));

        // Load-result map. Only the id, name, comparison type and indirect-breach flag are set
        // explicitly, and comparison type uses the same null-to-None rule as the list map.
        CreateMap<ThresholdRuleLoadResult, ThresholdRule>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(s => s.lThresholdRuleID))
            .ForMember(dest => dest.RuleName, opt => opt.MapFrom(s => s.sRuleName))
            .ForMember(dest => dest.ComparisonType, opt => opt.MapFrom(s => s.yComparisonType == null ? ComparisonType.None : (ComparisonType)s.yComparisonType))
            .ForMember(dest => dest.CreateIndirectBreaches, opt => opt.MapFrom(s => s.bCreateIndirectBreaches));
    }
}
