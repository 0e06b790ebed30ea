/*
 * Configures AutoMapper conversions that turn threshold-rule database rows and stored-procedure
 * results into domain rule objects, list items, table values, actions and id/name pairs for
 * dropdowns. Every map is registered once, in the constructor, and AutoMapper applies it later
 * whenever a caller maps one of these source types. Numeric code columns are cast straight to
 * domain enums: a cast to a nullable enum keeps a null column as null, while `GetValueOrDefault`
 * turns null into the enum's zero value. Members with no explicit `ForMember` are left to
 * AutoMapper's same-name matching.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Results.Thresholds;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    /// <summary>
    /// Holds no state of its own; its only work is the map registration done in the constructor.
    /// </summary>
    public class ThresholdRuleProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Each `CreateMap` call below covers a distinct source and destination pair, so the maps
        /// do not depend on one another.
        /// </summary>
        public ThresholdRuleProfile()
        {
            // Table entity to full rule. `ExceedanceMode` and `Status` use `GetValueOrDefault`, so
            // a null `yConsecutiveBreachMode` or `lStatusID` becomes enum value 0 rather than
            // null. Every other nullable code column is cast to a nullable enum and stays null.
            // `UpdateUsername` is ignored, so it keeps its default and must be filled by whoever
            // needs it.
            CreateMap<tblThresholdRule, ThresholdRule>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdRuleID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sRuleName))
                .ForMember(d => d.ComparisonType, o => o.MapEnum(s => s.yComparisonType))
                .ForMember(d => d.ComparisonOperator, o => o.MapFrom(s => (ComparisonOperator?)s.yComparisonOperator))
                .ForMember(d => d.ComparisonInterpolationRule, o => o.MapFrom(s => (InterpolationRule?)s.yComparisonInterpolation))
                .ForMember(d => d.ComparisonLocationMapping, o => o.MapFrom(s => (LocationMapping?)s.yComparisonLocationMapping))
                .ForMember(d => d.ExceedanceMode, o => o.MapFrom(s => (ExceedanceMode)s.yConsecutiveBreachMode.GetValueOrDefault()))
                .ForMember(d => d.ExceedancePeriod, o => o.MapFrom(s => (FrequencyUnit?)s.yConsecutiveBreachPeriod))
                .ForMember(d => d.ExceedanceCount, o => o.MapFrom(s => s.lConsecutiveBreaches))
                .ForMember(d => d.FilterMode, o => o.MapEnum(s => s.yNumericFilter))
                .ForMember(d => d.FilterObjectId, o => o.MapFrom(s => s.lNumericFilterObjectID))
                .ForMember(d => d.FilterConstraint, o => o.MapFrom(s => (FilterConstraint?)s.yNumericFilterType))
                .ForMember(d => d.FilterLowerValue, o => o.MapFrom(s => s.dFilterLow))
                .ForMember(d => d.FilterUpperValue, o => o.MapFrom(s => s.dFilterHigh))
                .ForMember(d => d.FilterInterpolationRule, o => o.MapFrom(s => (InterpolationRule?)s.yNumericFilterInterpolation))
                .ForMember(d => d.FilterLocationMapping, o => o.MapFrom(s => (LocationMapping?)s.yNumericFilterLocationMapping))
                .ForMember(d => d.FilterSamplePointId, o => o.MapFrom(s => s.lNumericFilterSamplePointID))
                .ForMember(d => d.LevelTypeID, o => o.MapFrom(s => s.lThresholdLevelTypeID))
                .ForMember(d => d.ApplyMonthFilter, o => o.MapFrom(s => s.bFilterMonth))
                .ForMember(d => d.ApplyTimeFilter, o => o.MapFrom(s => s.bFilterTime))
                .ForMember(d => d.IncludeMonday, o => o.MapFrom(s => s.bFilterMonday))
                .ForMember(d => d.IncludeTuesday, o => o.MapFrom(s => s.bFilterTuesday))
                .ForMember(d => d.IncludeWednesday, o => o.MapFrom(s => s.bFilterWednesday))
                .ForMember(d => d.IncludeThursday, o => o.MapFrom(s => s.bFilterThursday))
                .ForMember(d => d.IncludeFriday, o => o.MapFrom(s => s.bFilterFriday))
                .ForMember(d => d.IncludeSaturday, o => o.MapFrom(s => s.bFilterSaturday))
                .ForMember(d => d.IncludeSunday, o => o.MapFrom(s => s.bFilterSunday))
                .ForMember(d => d.EndTime, o => o.MapFrom(s => s.dtFilterEndTime))
                .ForMember(d => d.StartTime, o => o.MapFrom(s => s.dtFilterStartTime))
                .ForMember(d => d.StartMonth, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Calendar.Month?)s.yStartMonth))
                .ForMember(d => d.EndMonth, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Calendar.Month?)s.yEndMonth))
                .ForMember(d => d.AllDataSources, o => o.MapFrom(s => s.bAllSources))
                .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID.GetValueOrDefault()))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.UpdateUsername, o => o.Ignore());
            // `IsInDefaultStatus` is a numeric flag in the result, and only the value 1 yields
            // true. For example, 1 gives true, while 0 or 2 give false.
            CreateMap<ThresholdThresholdRuleResult, ThresholdRuleListItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdRuleId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sRuleName))
                .ForMember(d => d.IsInDefaultStatus, o => o.MapFrom(s => s.IsInDefaultStatus == 1))
                .ForMember(d => d.ComparisonType, o => o.MapEnum(s => s.yComparisonType));
            // Mirrors the entity map with three differences. `IndirectBreaches` is read from
            // `bCreateIndirectBreaches`. A `lNumericFilterObjectID` of 0 becomes null, so 0 gives
            // null and 17 gives 17. `FilterConstraint` is null only when `dFilterLow` is null and
            // `yNumericFilterType` is 0 together. With `dFilterLow` 5.0 and type 0 it becomes
            // `(FilterConstraint)0`, and with type 2 it becomes `(FilterConstraint)2` whatever
            // `dFilterLow` holds. Keep this map and the entity map in step when rule fields
            // change.
            CreateMap<ThresholdRuleLoadResult, ThresholdRule>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdRuleID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sRuleName))
                .ForMember(d => d.ComparisonType, o => o.MapEnum(s => s.yComparisonType))
                .ForMember(d => d.IndirectBreaches, o => o.MapFrom(s => s.bCreateIndirectBreaches))
                .ForMember(d => d.ComparisonOperator, o => o.MapFrom(s => (ComparisonOperator?)s.yComparisonOperator))
                .ForMember(d => d.ComparisonInterpolationRule, o => o.MapFrom(s => (InterpolationRule?)s.yComparisonInterpolation))
                .ForMember(d => d.ComparisonLocationMapping, o => o.MapFrom(s => (LocationMapping?)s.yComparisonLocationMapping))
                .ForMember(d => d.ExceedanceMode, o => o.MapFrom(s => (ExceedanceMode)s.yConsecutiveBreachMode.GetValueOrDefault()))
                .ForMember(d => d.ExceedancePeriod, o => o.MapFrom(s => (FrequencyUnit?)s.yConsecutiveBreachPeriod))
                .ForMember(d => d.ExceedanceCount, o => o.MapFrom(s => s.lConsecutiveBreaches))
                .ForMember(d => d.FilterMode, o => o.MapEnum(s => s.yNumericFilter))
                .ForMember(d => d.FilterObjectId, o => o.MapFrom(s => s.lNumericFilterObjectID == 0 ? null : s.lNumericFilterObjectID))
                .ForMember(d => d.FilterConstraint, o => o.MapFrom(s => s.dFilterLow == null && s.yNumericFilterType == 0 ? null : (FilterConstraint?)s.yNumericFilterType))
                .ForMember(d => d.FilterLowerValue, o => o.MapFrom(s => s.dFilterLow))
                .ForMember(d => d.FilterUpperValue, o => o.MapFrom(s => s.dFilterHigh))
                .ForMember(d => d.FilterInterpolationRule, o => o.MapFrom(s => (InterpolationRule?)s.yNumericFilterInterpolation))
                .ForMember(d => d.FilterLocationMapping, o => o.MapFrom(s => (LocationMapping?)s.yNumericFilterLocationMapping))
                .ForMember(d => d.FilterSamplePointId, o => o.MapFrom(s => s.lNumericFilterSamplePointID))
                .ForMember(d => d.LevelTypeID, o => o.MapFrom(s => s.lThresholdLevelTypeID))
                .ForMember(d => d.ApplyMonthFilter, o => o.MapFrom(s => s.bFilterMonth))
                .ForMember(d => d.ApplyTimeFilter, o => o.MapFrom(s => s.bFilterTime))
                .ForMember(d => d.IncludeMonday, o => o.MapFrom(s => s.bFilterMonday))
                .ForMember(d => d.IncludeTuesday, o => o.MapFrom(s => s.bFilterTuesday))
                .ForMember(d => d.IncludeWednesday, o => o.MapFrom(s => s.bFilterWednesday))
                .ForMember(d => d.IncludeThursday, o => o.MapFrom(s => s.bFilterThursday))
                .ForMember(d => d.IncludeFriday, o => o.MapFrom(s => s.bFilterFriday))
                .ForMember(d => d.IncludeSaturday, o => o.MapFrom(s => s.bFilterSaturday))
                .ForMember(d => d.IncludeSunday, o => o.MapFrom(s => s.bFilterSunday))
                .ForMember(d => d.EndTime, o => o.MapFrom(s => s.dtFilterEndTime))
                .ForMember(d => d.StartTime, o => o.MapFrom(s => s.dtFilterStartTime))
                .ForMember(d => d.StartMonth, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Calendar.Month?)s.yStartMonth))
                .ForMember(d => d.EndMonth, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Calendar.Month?)s.yEndMonth))
                .ForMember(d => d.AllDataSources, o => o.MapFrom(s => s.bAllSources))
                .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID.GetValueOrDefault()))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                ;


            // Produces an id/name pair from the load result, substituting an empty string when
            // `ruleAndComplianceName` is null, so the pair's `Value` is never null.
            CreateMap<ThresholdRuleLoadResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lThresholdRuleID, s.ruleAndComplianceName ?? ""));

            // No member configuration is given, so every destination member is filled purely by
            // AutoMapper's name matching against the result's properties.
            CreateMap<ThresholdRuleSamplePointResult, ThresholdRuleSamplePoint>();

            // Only the two limit columns need renaming; any other destination members rely on
            // same-name matching.
            CreateMap<usp_ComplianceGrid_CellDetailsForRULE_Result, ThresholdTableValue>()
                .ForMember(d => d.Lower, o => o.MapFrom(s => s.dLowerLimit))
                .ForMember(d => d.Upper, o => o.MapFrom(s => s.dUpperLimit));

            // Only the id needs an explicit source, `lThresholdInstanceID`; the remaining action
            // members are matched by name.
            CreateMap<ThresholdInstance, ThresholdAction>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdInstanceID))
                ;

            //This key value pair used to list options in drop down so need the user to know to which threshold the rule belongs (hence option to include threshold name).
            CreateMap<ThresholdThresholdRuleResult, KeyValuePair<int, string>>()
                .ConstructUsing((s, options) =>
                {
                    // The caller must pass a bool under the `IncludeThresholdName` key in the
                    // mapping options' `Items`. Unboxing with `(bool)` throws if the stored value
                    // is null or not a bool. With true, threshold "Pump A" and rule "High" give
                    // "Pump A: High"; with false the value is just "High".
                    return new KeyValuePair<int, string>(s.lThresholdRuleId, (bool)options.Items["IncludeThresholdName"] ? $"{s.sThresholdName}: {s.sRuleName}" : s.sRuleName);
                });            
        }
    }
}
