/*
 * Configures AutoMapper maps that turn stored threshold rule rows and stored-procedure results
 * into threshold domain objects, and one map that writes a domain rule back to the table entity.
 * All maps are declared in the profile constructor and take effect once the profile is added to an
 * AutoMapper configuration; at map time only the MapFrom and ConstructUsing expressions run.
 * Stored numeric codes become domain enums by direct casts. For comparison type and exceedance
 * mode a null code becomes a fixed enum value instead of staying null. The last map reads a value
 * from the mapping context, so callers must supply it when they map.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    using System.Collections.Generic;
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Thresholds;
    using RENBEBEX.DAL.Repositories;
    using RENBEBEX.DAL.Repositories.Mappings.Common;

    /// <summary>
    /// Registers the maps between stored threshold rule data and the threshold domain types.
    /// TruncateForDatabase is used here but comes from BaseAlriViobaseProfile.
    /// </summary>
    public class ThresholdRuleProfile : BaseAlriViobaseProfile
	{
		/// <summary>
		/// Each CreateMap call registers one source-to-destination pair; destination members not
		/// named in a ForMember are left to AutoMapper's own matching by name.
		/// </summary>
		public ThresholdRuleProfile()
		{
			// A null yComparisonType becomes ComparisonType.None, while any other code is cast
			// without a range check, so a stored 2 becomes whatever member has value 2. A null
			// yConsecutiveBreachMode becomes 0 before the cast, so ExceedanceMode always gets a
			// value. The other codes are cast to nullable enums, so a null column stays null in
			// the domain object. ReverseMap adds the entity-bound direction, and the ForMember
			// after it applies only to that direction: sRuleName is filled from
			// TruncateForDatabase(Name) rather than from Name as is.
			CreateMap<RENBEBEX.DAL.Entities.Thresholds.tblThresholdRule, RENBEBEX.BOL.Domain.Thresholds.ThresholdRule>()
				.ForMember(v => v.ID, o => o.MapFrom(s => s.lThresholdRuleID))
				.ForMember(v => v.Name, o => o.MapFrom(s => s.sRuleName))
				.ForMember(v => v.ComparisonType, o => o.MapFrom(s => s.yComparisonType == null ? RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonType.None : (RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonType)s.yComparisonType))
				.ForMember(v => v.ComparisonOperator, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonOperator?)s.yComparisonOperator))
				.ForMember(v => v.InterpolationType, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.InterpolationRule?)s.yComparisonInterpolation))
				.ForMember(v => v.MappingStrategy, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.LocationMapping?)s.yComparisonLocationMapping))
				.ForMember(v => v.ExceedanceMode, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.ExceedanceMode)(s.yConsecutiveBreachMode.GetValueOrDefault())))
				.ForMember(v => v.Frequency, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.FrequencyUnit?)s.yConsecutiveBreachPeriod))
				.ForMember(v => v.Threshold, o => o.MapFrom(s => s.lConsecutiveBreaches))
				.ForMember(v => v.DayFilter, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.FilterMode?)s.yComparisonDayFilterType))
				.ForMember(v => v.Constraint, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.FilterConstraint?)s.yComparisonDayConstraintType))
				.ForMember(v => v.MaximumValue, o => o.MapFrom(s => (int?)s.yComparisonDayMaximumValue))
				.ForMember(v => v.VariancePrevious, o => o.MapFrom(s => s.dCVAllowedVariancePrevious))
				.ForMember(v => v.VarianceCurrent, o => o.MapFrom(s => s.dCVAllowedVarianceGlobal))
				.ForMember(v => v.InterpolationPrevious, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.InterpolationRule?)s.yCVInterpolationPrevious))
				.ForMember(v => v.MappingPrevious, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.LocationMapping?)s.yCVLocationMappingPrevious))
				.ForMember(v => v.BreachCount, o => o.MapFrom(s => (int?)s.yCVConsecutiveExceedences))
				.ForMember(v => v.BreachPeriod, o => o.MapFrom(s => (int?)s.yCVConsecutiveExceedencePeriod))
				.ForMember(v => v.PPV_ppb, o => o.MapFrom(s => s.ybPPV_ppb))
				.ForMember(v => v.PPV_ug, o => o.MapFrom(s => s.ybPPV_ug))
				.ForMember(v => v.AllowGroupMixing, o => o.MapFrom(s => s.ybAllowGroupMixing))
				.ForMember(v => v.AllowAreaMixing, o => o.MapFrom(s => s.ybAllowAreaMixing))
				.ForMember(v => v.AllowMaterialMixing, o => o.MapFrom(s => s.ybAllowCompoundMixing))
				.ForMember(v => v.AllowTreatmentMixing, o => o.MapFrom(s => s.ybAllowTreatmentMixing))
				.ForMember(v => v.AllowConfigurationMixing, o => o.MapFrom(s => s.ybAllowConfigurationMixing))
				.ForMember(v => v.AllowResultMixing, o => o.MapFrom(s => s.ybAllowResultMixing))
				.ForMember(v => v.AllowCommentMixing, o => o.MapFrom(s => s.ybAllowCommentMixing))
				.ForMember(v => v.ValidFrom, o => o.MapFrom(s => s.dtValidFrom))
				.ForMember(v => v.ValidTo, o => o.MapFrom(s => s.dtValidTo))
				.ForMember(v => v.SeasonStartMonth, o => o.MapFrom(s => s.eRuleStartMonth))
				.ForMember(v => v.SeasonEndMonth, o => o.MapFrom(s => s.eRuleEndMonth))
				.ForMember(v => v.EvaluateCurrentWithPrevious, o => o.MapFrom(s => s.ybComparePreviousStatistic))
				.ForMember(v => v.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState)s.iStatus))
				.ForMember(v => v.ModifiedDate, o => o.MapFrom(s => s.dtUpdateDate))
				.ForMember(v => v.ModifiedBy, o => o.MapFrom(s => s.lUpdateUserID))
				.ForMember(v => v.CreatedBy, o => o.MapFrom(s => s.lCreateUserID))
				.ReverseMap()
				.ForMember(d => d.sRuleName, o => o.MapFrom(s => TruncateForDatabase(s.Name)));

			// Builds the short list form of a rule from the same kind of result row that the pair
			// map at the end uses. AllowsMaterialMixing is read from the compound mixing column.
			// ComparisonType is assigned with no explicit cast, so AutoMapper's own conversion
			// decides how the stored code becomes the destination type.
			CreateMap<RENBEBEX.DAL.Results.Thresholds.ThresholdThresholdRuleResult, RENBEBEX.BOL.Domain.Thresholds.ThresholdRuleListItem>()
				.ForMember(v => v.RuleID, o => o.MapFrom(s => s.lThresholdRuleID))
				.ForMember(v => v.RuleName, o => o.MapFrom(s => s.sRuleName))
				.ForMember(v => v.AllowsMaterialMixing, o => o.MapFrom(s => s.ybAllowCompoundMixing))
				.ForMember(v => v.ComparisonType, o => o.MapFrom(s => s.yComparisonType));

			// Mirrors the entity map for rows coming back from a load procedure, whose columns
			// already carry domain-style names, with the same None and zero defaults for
			// comparison type and exceedance mode. Unlike the entity map it also fills
			// EvaluateAverage, takes Status without a cast, and reads ModifiedBy from UpdatedBy.
			// There is no ReverseMap, so this map only reads.
			CreateMap<RENBEBEX.DAL.Results.Thresholds.ThresholdRuleLoadResult, RENBEBEX.BOL.Domain.Thresholds.ThresholdRule>()
				.ForMember(v => v.ID, o => o.MapFrom(s => s.Id))
				.ForMember(v => v.Name, o => o.MapFrom(s => s.Name))
				.ForMember(v => v.ComparisonType, o => o.MapFrom(s => s.ComparisonType == null ? RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonType.None : (RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonType)s.ComparisonType))
				.ForMember(v => v.ComparisonOperator, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonOperator?)s.ComparisonOperator))
				.ForMember(v => v.InterpolationType, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.InterpolationRule?)s.InterpolationType))
				.ForMember(v => v.MappingStrategy, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.LocationMapping?)s.MappingStrategy))
				.ForMember(v => v.ExceedanceMode, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.ExceedanceMode)(s.ExceedanceMode.GetValueOrDefault())))
				.ForMember(v => v.Frequency, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.FrequencyUnit?)s.Frequency))
				.ForMember(v => v.Threshold, o => o.MapFrom(s => s.Threshold))
				.ForMember(v => v.EvaluateAverage, o => o.MapFrom(s => (bool?)s.EvaluateAverage))
				.ForMember(v => v.DayFilter, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.FilterMode?)s.DayFilter))
				.ForMember(v => v.Constraint, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.FilterConstraint?)s.Constraint))
				.ForMember(v => v.MaximumValue, o => o.MapFrom(s => (int?)s.MaximumValue))
				.ForMember(v => v.VariancePrevious, o => o.MapFrom(s => s.VariancePrevious))
				.ForMember(v => v.VarianceCurrent, o => o.MapFrom(s => s.VarianceCurrent))
				.ForMember(v => v.InterpolationPrevious, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.InterpolationRule?)s.InterpolationPrevious))
				.ForMember(v => v.MappingPrevious, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.LocationMapping?)s.MappingPrevious))
				.ForMember(v => v.BreachCount, o => o.MapFrom(s => (int?)s.BreachCount))
				.ForMember(v => v.BreachPeriod, o => o.MapFrom(s => (int?)s.BreachPeriod))
				.ForMember(v => v.PPV_ppb, o => o.MapFrom(s => s.PPV_ppb))
				.ForMember(v => v.PPV_ug, o => o.MapFrom(s => s.PPV_ug))
				.ForMember(v => v.AllowGroupMixing, o => o.MapFrom(s => (bool)s.AllowGroupMixing))
				.ForMember(v => v.AllowAreaMixing, o => o.MapFrom(s => (bool)s.AllowAreaMixing))
				.ForMember(v => v.AllowMaterialMixing, o => o.MapFrom(s => (bool)s.AllowMaterialMixing))
				.ForMember(v => v.AllowTreatmentMixing, o => o.MapFrom(s => (bool)s.AllowTreatmentMixing))
				.ForMember(v => v.AllowConfigurationMixing, o => o.MapFrom(s => (bool)s.AllowConfigurationMixing))
				.ForMember(v => v.AllowResultMixing, o => o.MapFrom(s => (bool)s.AllowResultMixing))
				.ForMember(v => v.AllowCommentMixing, o => o.MapFrom(s => (bool)s.AllowCommentMixing))
				.ForMember(v => v.ValidFrom, o => o.MapFrom(s => s.ValidFrom))
				.ForMember(v => v.ValidTo, o => o.MapFrom(s => s.ValidTo))
				.ForMember(v => v.SeasonStartMonth, o => o.MapFrom(s => s.SeasonStartMonth))
				.ForMember(v => v.SeasonEndMonth, o => o.MapFrom(s => s.SeasonEndMonth))
				.ForMember(v => v.EvaluateCurrentWithPrevious, o => o.MapFrom(s => (bool)s.EvaluateCurrentWithPrevious))
				.ForMember(v => v.Status, o => o.MapFrom(s => s.Status))
				.ForMember(v => v.ModifiedDate, o => o.MapFrom(s => s.ModifiedDate))
				.ForMember(v => v.ModifiedBy, o => o.MapFrom(s => s.UpdatedBy))
				.ForMember(v => v.CreatedBy, o => o.MapFrom(s => s.CreatedBy));

			// Only CalcUpperValue is configured. Value is cast to double?, so a null Value gives a
			// null CalcUpperValue instead of 0; the other members come from name matching.
			CreateMap<RENBEBEX.DAL.Results.Thresholds.usp_ComplianceGrid_CellDetailsForRULE_Result, RENBEBEX.BOL.Domain.Thresholds.ThresholdTableValue>()
				.ForMember(d => d.CalcUpperValue, o => o.MapFrom(s => (double?)s.Value));

			// Only the key is renamed, lThresholdInstanceID to ID. Every other ThresholdAction
			// member relies on matching names.
			CreateMap<RENBEBEX.DAL.Entities.Thresholds.ThresholdInstance, RENBEBEX.BOL.Domain.Thresholds.ThresholdAction>()
				.ForMember(v => v.ID, o => o.MapFrom(s => s.lThresholdInstanceID));

			// Builds each pair from the row's rule ID and the string stored under
			// "TranslatedComparisonTypeString" in the mapping context's Items. The caller has to
			// set that key in the mapping options, or the lookup fails. Items belong to the whole
			// Map call, so every pair built in one call gets the same string whatever the row's
			// comparison type. For rows with IDs 4 and 9 and the item "Average", the result is (4,
			// "Average") and (9, "Average").
			CreateMap<RENBEBEX.DAL.Results.Thresholds.ThresholdThresholdRuleResult, KeyValuePair<int, string>>()
				.ConstructUsing((s, ctx) => new KeyValuePair<int, string>(s.lThresholdRuleID, (string)ctx.Items["TranslatedComparisonTypeString"]));
		}
	}
}
