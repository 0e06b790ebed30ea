/*
 * Bundles every setting needed to save a threshold rule in one call: rule name and level type,
 * consecutive-breach settings, a comparison setup, start and end dates, time, month and weekday
 * filters, a numeric filter, the all-items flags with their selection strings, and ids for the
 * rule, its threshold, a copy source and its order. The full constructor copies each argument into
 * the property of the same name and does nothing else; the empty constructor leaves every property
 * at its default. No member checks, parses or links values, so any consistency between fields
 * rests with callers.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdRuleSaveOneGoParameters
    {
        /// <summary>
        /// Leaves strings and nullable values null and OriginatingThresholdRuleIdIfRequestingCopy
        /// at 0, so code that fills properties afterwards must set every value it needs.
        /// </summary>
        public ThresholdRuleSaveOneGoParameters() { }
        /// <summary>
        /// Arguments are positional and long runs share a type, such as the date part strings, the
        /// weekday flags, or pdFilterLow and pdFilterHigh, so swapping two compiles silently and
        /// stores values in the wrong properties; keep parameter order and assignment order aligned
        /// when editing.
        /// </summary>
        public ThresholdRuleSaveOneGoParameters(string psRuleName,int? updateUserId,int? thresholdLevelTypeId,int? plConsecutiveBreaches,int? plConsecutiveBreachWindow,int? pyConsecutiveBreachPeriod,int? pyConsecutiveBreachMode,int? pyComparisonType,int? comparisonObjectId,int? pyComparisonOperator,int? pyComparisonInterpolation,int? pyComparisonLocationMapping,int? comparisonSamplePointId,string pdtStartDate,string pdtStartDateDay,string pdtStartDateMonth,string pdtStartDateYear,string pdtStartDateHours,string pdtStartDateMinutes,string pdtStartDateSeconds,string pdtEndDate,string pdtEndDateDay,string pdtEndDateMonth,string pdtEndDateYear,string pdtEndDateHours,string pdtEndDateMinutes,string pdtEndDateSeconds,bool? pbFilterTime,string pdtFilterStartTime,string pdtFilterStartTimeHours,string pdtFilterStartTimeMinutes,string pdtFilterStartTimeSeconds,string pdtFilterEndTime,string pdtFilterEndTimeHours,string pdtFilterEndTimeMinutes,string pdtFilterEndTimeSeconds,bool? pbFilterMonth,string pyStartMonth,string pyEndMonth,bool? pbFilterMonday,bool? pbFilterTuesday,bool? pbFilterWednesday,bool? pbFilterThursday,bool? pbFilterFriday,bool? pbFilterSaturday,bool? pbFilterSunday,int? pyNumericFilter,int? numericFilterObjectId,int? pyNumericFilterType,double? pdFilterLow,double? pdFilterHigh,string ddlArraySelectedFilterConstaints,int? pyNumericFilterInterpolation,int? pyNumericFilterLocationMapping,int? numericFilterSamplePointId,bool? pbAllVariables,bool? pbAllSamplePoints,bool? pbAllSources,bool? pbAllSampleTypes,bool? pbAllDataQualifiers,string cbArraySelectedVariables,string cbArraySelectedSources,string cbArraySelectedSampleTypes,string cbArraySelectedDataQualifiers,string ddlArraySelectedSamplePoints,string ddlArraySelectedSamplePointsRelatedLocations,string ddlArraySelectedSamplePointsRelatedLocationsFilter,string ddlArraySelectedSamplePointsRelatedLocationsCompare,int? thresholdRuleId,int? thresholdId,int originatingThresholdRuleIdIfRequestingCopy,int? orderNumber) 
        {
            this.PsRuleName = psRuleName;
            this.UpdateUserId = updateUserId;
            this.ThresholdLevelTypeId = thresholdLevelTypeId;
            this.PlConsecutiveBreaches = plConsecutiveBreaches;
            this.PlConsecutiveBreachWindow = plConsecutiveBreachWindow;
            this.PyConsecutiveBreachPeriod = pyConsecutiveBreachPeriod;
            this.PyConsecutiveBreachMode = pyConsecutiveBreachMode;
            // The comparison group of type, object id, operator, interpolation, location mapping
            // and sample point id is stored as separate nullable ints.
            this.PyComparisonType = pyComparisonType;
            this.ComparisonObjectId = comparisonObjectId;
            this.PyComparisonOperator = pyComparisonOperator;
            this.PyComparisonInterpolation = pyComparisonInterpolation;
            this.PyComparisonLocationMapping = pyComparisonLocationMapping;
            this.ComparisonSamplePointId = comparisonSamplePointId;
            // Each date is kept twice, as a whole string and as separate day, month, year, hours,
            // minutes and seconds strings; none is derived from another, so they can disagree.
            this.PdtStartDate = pdtStartDate;
            this.PdtStartDateDay =pdtStartDateDay; 
            this.PdtStartDateMonth = pdtStartDateMonth;
            this.PdtStartDateYear = pdtStartDateYear;
            this.PdtStartDateHours = pdtStartDateHours;
            this.PdtStartDateMinutes =pdtStartDateMinutes;
            this.PdtStartDateSeconds =pdtStartDateSeconds;
            this.PdtEndDate = pdtEndDate;
            this.PdtEndDateDay = pdtEndDateDay;
            this.PdtEndDateMonth = pdtEndDateMonth;
            this.PdtEndDateYear = pdtEndDateYear;
            this.PdtEndDateHours = pdtEndDateHours;
            this.PdtEndDateMinutes = pdtEndDateMinutes;
            this.PdtEndDateSeconds = pdtEndDateSeconds;
            // The time filter flag is stored beside its start and end time strings; the strings
            // are kept even when the flag is false or null.
            this.PbFilterTime = pbFilterTime;
            this.PdtFilterStartTime = pdtFilterStartTime;
            this.PdtFilterStartTimeHours = pdtFilterStartTimeHours;
            this.PdtFilterStartTimeMinutes = pdtFilterStartTimeMinutes;
            this.PdtFilterStartTimeSeconds = pdtFilterStartTimeSeconds;
            this.PdtFilterEndTime = pdtFilterEndTime;
            this.PdtFilterEndTimeHours = pdtFilterEndTimeHours;
            this.PdtFilterEndTimeMinutes = pdtFilterEndTimeMinutes;
            this.PdtFilterEndTimeSeconds = pdtFilterEndTimeSeconds;
            // Month limits are strings, not numbers, like the date parts.
            this.PbFilterMonth = pbFilterMonth;
            this.PyStartMonth = pyStartMonth;
            this.PyEndMonth = pyEndMonth;
            // One nullable flag per weekday; null stays distinct from false.
            this.PbFilterMonday = pbFilterMonday;
            this.PbFilterTuesday = pbFilterTuesday;
            this.PbFilterWednesday = pbFilterWednesday;
            this.PbFilterThursday = pbFilterThursday;
            this.PbFilterFriday = pbFilterFriday;
            this.PbFilterSaturday = pbFilterSaturday;
            this.PbFilterSunday = pbFilterSunday;
            // The numeric filter group holds a mode, an object id, a type, the bounds,
            // interpolation, location mapping and a sample point id, each nullable.
            this.PyNumericFilter = pyNumericFilter;
            this.NumericFilterObjectId = numericFilterObjectId;
            this.PyNumericFilterType = pyNumericFilterType;
            // Low and high bounds are stored as given; nothing here ensures low is not above high,
            // and either may be null.
            this.PdFilterLow = pdFilterLow;
            this.PdFilterHigh = pdFilterHigh;
            // Kept as one string whose format is set by the caller.
            this.DdlArraySelectedFilterConstaints = ddlArraySelectedFilterConstaints;
            this.PyNumericFilterInterpolation = pyNumericFilterInterpolation;
            this.PyNumericFilterLocationMapping = pyNumericFilterLocationMapping;
            this.NumericFilterSamplePointId = numericFilterSamplePointId;
            // The all-items flags come before the selection strings they pair with; the class does
            // not clear a selection when its all flag is true.
            this.PbAllVariables = pbAllVariables;
            this.PbAllSamplePoints = pbAllSamplePoints;
            this.PbAllSources = pbAllSources;
            this.PbAllSampleTypes = pbAllSampleTypes;
            this.PbAllDataQualifiers = pbAllDataQualifiers;
            // Selections are passed as one string per category; any list encoding is built by the
            // caller and kept as is.
            this.CbArraySelectedVariables = cbArraySelectedVariables;
            this.CbArraySelectedSources = cbArraySelectedSources;
            this.CbArraySelectedSampleTypes = cbArraySelectedSampleTypes;
            this.CbArraySelectedDataQualifiers = cbArraySelectedDataQualifiers;
            this.DdlArraySelectedSamplePoints = ddlArraySelectedSamplePoints;
            this.DdlArraySelectedSamplePointsRelatedLocations = ddlArraySelectedSamplePointsRelatedLocations;
            this.DdlArraySelectedSamplePointsRelatedLocationsFilter = ddlArraySelectedSamplePointsRelatedLocationsFilter;
            this.DdlArraySelectedSamplePointsRelatedLocationsCompare = ddlArraySelectedSamplePointsRelatedLocationsCompare;
            // ThresholdRuleId and ThresholdId are nullable, so a null id can be passed; what null
            // means is left to the code that saves the rule.
            this.ThresholdRuleId = thresholdRuleId;
            this.ThresholdId = thresholdId;
            // Unlike the other ids this one is a plain int, so it always holds a value, 0 when
            // built with the empty constructor.
            this.OriginatingThresholdRuleIdIfRequestingCopy = originatingThresholdRuleIdIfRequestingCopy;
            this.OrderNumber = orderNumber;
        }
            /// <summary>
            /// The properties below are public and settable and mirror the constructor parameters,
            /// so callers can also build an instance with an object initializer.
            /// </summary>
            public string PsRuleName { get; set; }
        public int? UpdateUserId { get; set; }
        public int? ThresholdLevelTypeId { get; set; }
        public int? PlConsecutiveBreaches { get; set; }
        public int? PlConsecutiveBreachWindow { get; set; }
        public int? PyConsecutiveBreachPeriod { get; set; }
        public int? PyConsecutiveBreachMode { get; set; }
        public int? PyComparisonType { get; set; }
        public int? ComparisonObjectId { get; set; }
        public int? PyComparisonOperator { get; set; }
        public int? PyComparisonInterpolation { get; set; }
        public int? PyComparisonLocationMapping { get; set; }
        public int? ComparisonSamplePointId { get; set; }
        /// <summary>
        /// Date and time parts are strings; no type here enforces numeric ranges, so a value like
        /// 13 for a month is stored unchanged.
        /// </summary>
        public string PdtStartDate { get; set; }
        public string PdtStartDateDay { get; set; }
        public string PdtStartDateMonth { get; set; }
        public string PdtStartDateYear { get; set; }
        public string PdtStartDateHours { get; set; }
        public string PdtStartDateMinutes { get; set; }
        public string PdtStartDateSeconds { get; set; }
        public string PdtEndDate { get; set; }
        public string PdtEndDateDay { get; set; }
        public string PdtEndDateMonth { get; set; }
        public string PdtEndDateYear { get; set; }
        public string PdtEndDateHours { get; set; }
        public string PdtEndDateMinutes { get; set; }
        public string PdtEndDateSeconds { get; set; }
        public bool? PbFilterTime { get; set; }
        public string PdtFilterStartTime { get; set; }
        public string PdtFilterStartTimeHours { get; set; }
        public string PdtFilterStartTimeMinutes { get; set; }
        public string PdtFilterStartTimeSeconds { get; set; }
        public string PdtFilterEndTime { get; set; }
        public string PdtFilterEndTimeHours { get; set; }
        public string PdtFilterEndTimeMinutes { get; set; }
        public string PdtFilterEndTimeSeconds { get; set; }
        public bool? PbFilterMonth { get; set; }
        public string PyStartMonth { get; set; }
        public string PyEndMonth { get; set; }
        public bool? PbFilterMonday { get; set; }
        public bool? PbFilterTuesday { get; set; }
        public bool? PbFilterWednesday { get; set; }
        public bool? PbFilterThursday { get; set; }
        public bool? PbFilterFriday { get; set; }
        public bool? PbFilterSaturday { get; set; }
        public bool? PbFilterSunday { get; set; }
        public int? PyNumericFilter { get; set; }
        public int? NumericFilterObjectId { get; set; }
        public int? PyNumericFilterType { get; set; }
        /// <summary>
        /// Bounds are double?, so fractional limits and an unset bound can both be represented.
        /// </summary>
        public double? PdFilterLow { get; set; }
        public double? PdFilterHigh { get; set; }
        public string DdlArraySelectedFilterConstaints { get; set; }
        public int? PyNumericFilterInterpolation { get; set; }
        public int? PyNumericFilterLocationMapping { get; set; }
        public int? NumericFilterSamplePointId { get; set; }
        public bool? PbAllVariables { get; set; }
        public bool? PbAllSamplePoints { get; set; }
        public bool? PbAllSources { get; set; }
        public bool? PbAllSampleTypes { get; set; }
        public bool? PbAllDataQualifiers { get; set; }
        public string CbArraySelectedVariables { get; set; }
        public string CbArraySelectedSources { get; set; }
        public string CbArraySelectedSampleTypes { get; set; }
        public string CbArraySelectedDataQualifiers { get; set; }
        public string DdlArraySelectedSamplePoints { get; set; }
        public string DdlArraySelectedSamplePointsRelatedLocations { get; set; }
        public string DdlArraySelectedSamplePointsRelatedLocationsFilter { get; set; }
        public string DdlArraySelectedSamplePointsRelatedLocationsCompare { get; set; }
        public int? ThresholdRuleId { get; set; }
        public int? ThresholdId { get; set; }
        public int OriginatingThresholdRuleIdIfRequestingCopy { get; set; }
        public int? OrderNumber { get; set; }
    }
}
