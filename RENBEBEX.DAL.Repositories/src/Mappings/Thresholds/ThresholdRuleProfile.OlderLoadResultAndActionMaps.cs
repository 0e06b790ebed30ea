/*
 * AutoMapper profile that turns threshold rows from the data layer into domain threshold types.
 * All maps are registered in the constructor, so they exist once the profile is added to the
 * mapper configuration. Most members copy or cast a source column, and a few turn nulls or zeros
 * into explicit domain defaults. The rule-to-pair map reads a flag from the mapping context, so
 * callers of that map must pass it in the mapping options.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Results.Thresholds;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Results.List;
using RENBEBEX.DAL.Results.Thresholds;
using System;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    public class ThresholdRuleProfile : BaseAlriViobaseProfile
    {
        public ThresholdRuleProfile()
        {
            // Nullable codes are cast to nullable enums, so null stays null. ExceedanceMode and
            // Status instead use GetValueOrDefault, so null becomes the enum value whose number is
            // 0. FilterMode falls back to NoFilter when the column is null, and a FilterObjectId
            // of 0 becomes null. FilterConstraint is NoConstraint only when both dFilterLow and
            // yNumericFilterType are null. If dFilterLow is 5 and the type is null, the result is
            // a null constraint. UpdateUsername is ignored, so this map never sets it.
            CreateMap<ThresholdRuleLoadResult, ThresholdRule>()
                .ForMember(dest => dest.Comparison, src => src.MapFrom(s => (ComparisonOperator?)s.yComparisonOperator))
                .ForMember(dest => dest.ComparisonInterpolation, src => src.MapFrom(s => (InterpolationRule?)s.yComparisonInterpolation))
                .ForMember(dest => dest.ComparisonLocationMapping, src => src.MapFrom(s => (LocationMapping?)s.yComparisonLocationMapping))
                .ForMember(dest => dest.ExceedanceMode, src => src.MapFrom(s => (ExceedanceMode)s.yConsecutiveBreachMode.GetValueOrDefault()))
                .ForMember(dest => dest.ConsecutiveBreachPeriod, src => src.MapFrom(s => (FrequencyUnit?)s.yConsecutiveBreachPeriod))
                .ForMember(dest => dest.ConsecutiveBreaches, src => src.MapFrom(s => (int?)s.lConsecutiveBreaches))
                .ForMember(dest => dest.FilterMode, src => src.MapFrom(s => s.yNumericFilter == null ? FilterMode.NoFilter : (FilterMode)s.yNumericFilter))
                .ForMember(dest => dest.FilterObjectId, src => src.MapFrom(s => s.lNumericFilterObjectID == 0 ? null : (int?)s.lNumericFilterObjectID))
                .ForMember(dest => dest.FilterConstraint, src => src.MapFrom(s => s.dFilterLow == null && s.yNumericFilterType == null ? FilterConstraint.NoConstraint : (FilterConstraint?)s.yNumericFilterType))
                .ForMember(dest => dest.FilterLow, src => src.MapFrom(s => s.dFilterLow))
                .ForMember(dest => dest.FilterHigh, src => src.MapFrom(s => s.dFilterHigh))
                .ForMember(dest => dest.FilterInterpolation, src => src.MapFrom(s => (InterpolationRule?)s.yNumericFilterInterpolation))
                .ForMember(dest => dest.FilterLocation, src => src.MapFrom(s => (LocationMapping?)s.yNumericFilterLocationMapping))
                .ForMember(dest => dest.FilterSamplePointId, src => src.MapFrom(s => (int?)s.lNumericFilterSamplePointID))
                .ForMember(dest => dest.LevelId, src => src.MapFrom(s => (int?)s.lThresholdLevelTypeID))
                .ForMember(dest => dest.FilterMonthly, src => src.MapFrom(s => s.bFilterMonth))
                .ForMember(dest => dest.FilterTimeBased, src => src.MapFrom(s => s.bFilterTime))
                .ForMember(dest => dest.IncludeMonday, src => src.MapFrom(s => s.bFilterMonday))
                .ForMember(dest => dest.IncludeTuesday, src => src.MapFrom(s => s.bFilterTuesday))
                .ForMember(dest => dest.IncludeWednesday, src => src.MapFrom(s => s.bFilterWednesday))
                .ForMember(dest => dest.IncludeThursday, src => src.MapFrom(s => s.bFilterThursday))
                .ForMember(dest => dest.IncludeFriday, src => src.MapFrom(s => s.bFilterFriday))
                .ForMember(dest => dest.IncludeSaturday, src => src.MapFrom(s => s.bFilterSaturday))
                .ForMember(dest => dest.IncludeSunday, src => src.MapFrom(s => s.bFilterSunday))
                .ForMember(dest => dest.FilterEndTime, src => src.MapFrom(s => s.dtFilterEndTime))
                .ForMember(dest => dest.FilterStartTime, src => src.MapFrom(s => s.dtFilterStartTime))
                .ForMember(dest => dest.FromMonth, src => src.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Calendar.Month?)s.yStartMonth))
                .ForMember(dest => dest.ToMonth, src => src.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Calendar.Month?)s.yEndMonth))
                .ForMember(dest => dest.AllSources, src => src.MapFrom(s => s.bAllSources))
                .ForMember(dest => dest.Status, src => src.MapFrom(s => (StatusState)s.lStatusID.GetValueOrDefault()))
                .ForMember(dest => dest.Update, src => src.MapFrom(s => s.dtUpdate))
                .ForMember(dest => dest.UpdateUserId, src => src.MapFrom(s => s.lUpdateUserID))
                .ForMember(dest => dest.UpdateUsername, src => src.Ignore());

            // Only the limit columns need explicit maps. Other members of the row are left to
            // AutoMapper's matching by name.
            CreateMap<usp_ComplianceGrid_CellDetailsForRULE_Result, ThresholdTableValue>()
                .ForMember(dest => dest.Low, src => src.MapFrom(s => s.dLowerLimit))
                .ForMember(dest => dest.High, src => src.MapFrom(s => s.dUpperLimit));

            // InstanceId comes from lThresholdInstanceID through an explicit int cast. Any other
            // members rely on name matching.
            CreateMap<ThresholdInstance, ThresholdAction>()
                .ForMember(dest => dest.InstanceId, src => src.MapFrom(s => (int)s.lThresholdInstanceID));

            // The pair is keyed by rule id. Items["IncludeThresholdName"] must be set on every Map
            // call, because a missing key throws, and a value that is not a bool fails the cast.
            // For threshold "Flow" and rule "Max", true gives "Flow: Max" and false gives "Max".
            CreateMap<ThresholdThresholdRuleResult, KeyValuePair<int, string>>()
                .ConstructUsing((s, ctx) => new KeyValuePair<int, string>(
                    s.lThresholdRuleId,
                    (bool)ctx.Items["IncludeThresholdName"]
                        ? s.sThresholdName + ": " + s.sRuleName
                        : s.sRuleName));
        }
    }
}
