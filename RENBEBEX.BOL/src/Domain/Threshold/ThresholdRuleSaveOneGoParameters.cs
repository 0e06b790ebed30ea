/*
 * Bundles every input needed to save a threshold rule in one call: name, user, level type,
 * consecutive-breach and comparison settings, start and end dates, time, month and weekday
 * filters, a numeric filter, scope flags, selected-item strings, rule and threshold ids, a
 * copy-source id and an order. Dates and times arrive as strings, both whole and split into parts,
 * and selections arrive as single strings, so any parsing happens wherever this object is
 * consumed. It can be filled through setters after the parameterless constructor or all at once
 * through the long one.
 */
namespace RENBEBEX.BOL.Domain.Threshold
{
    public class ThresholdRuleSaveOneGoParameters
    {
        /// <summary>
        /// The Ps, Pl, Py, Pd, Pdt, Pb, Cb and Ddl prefixes are part of the property names; the
        /// constructor parameters use the same names in camel case.
        /// </summary>
        public string PsRuleName { get; set; }

        public int? UpdateUserId { get; set; }

        public int? ThresholdLevelTypeId { get; set; }

        /// <summary>
        /// Breach counts, period and mode are int? here, while ThresholdRule holds period and mode
        /// as byte?, so a value above 255 fits here but not there.
        /// </summary>
        public int? PlConsecutiveBreaches { get; set; }

        public int? PlConsecutiveBreachWindow { get; set; }

        public int? PyConsecutiveBreachPeriod { get; set; }

        public int? PyConsecutiveBreachMode { get; set; }

        /// <summary>
        /// Comparison inputs: type, target object id, operator, interpolation, location mapping and
        /// sample point, matching the Comparison fields on ThresholdRule.
        /// </summary>
        public int? PyComparisonType { get; set; }

        public int? ComparisonObjectId { get; set; }

        public int? PyComparisonOperator { get; set; }

        public int? PyComparisonInterpolation { get; set; }

        public int? PyComparisonLocationMapping { get; set; }

        public int? ComparisonSamplePointId { get; set; }

        /// <summary>
        /// The start date is held both as one string and as six part strings; nothing here keeps
        /// the two forms in step.
        /// </summary>
        public string PdtStartDate { get; set; }

        public string PdtStartDateDay { get; set; }

        public string PdtStartDateMonth { get; set; }

        public string PdtStartDateYear { get; set; }

        public string PdtStartDateHours { get; set; }

        public string PdtStartDateMinutes { get; set; }

        public string PdtStartDateSeconds { get; set; }

        /// <summary>
        /// The end date repeats the same whole-plus-parts layout as the start date.
        /// </summary>
        public string PdtEndDate { get; set; }

        public string PdtEndDateDay { get; set; }

        public string PdtEndDateMonth { get; set; }

        public string PdtEndDateYear { get; set; }

        public string PdtEndDateHours { get; set; }

        public string PdtEndDateMinutes { get; set; }

        public string PdtEndDateSeconds { get; set; }

        /// <summary>
        /// Nullable, unlike ThresholdRule.FilterTime, which is a plain bool and cannot hold null.
        /// </summary>
        public bool? PbFilterTime { get; set; }

        /// <summary>
        /// Filter start and end times follow the whole-plus-parts layout, with hours, minutes and
        /// seconds only.
        /// </summary>
        public string PdtFilterStartTime { get; set; }

        public string PdtFilterStartTimeHours { get; set; }

        public string PdtFilterStartTimeMinutes { get; set; }

        public string PdtFilterStartTimeSeconds { get; set; }

        public string PdtFilterEndTime { get; set; }

        public string PdtFilterEndTimeHours { get; set; }

        public string PdtFilterEndTimeMinutes { get; set; }

        public string PdtFilterEndTimeSeconds { get; set; }

        public bool? PbFilterMonth { get; set; }

        /// <summary>
        /// Months are strings here, whereas ThresholdRule holds them as byte?; nothing here checks
        /// the text.
        /// </summary>
        public string PyStartMonth { get; set; }

        public string PyEndMonth { get; set; }

        /// <summary>
        /// One nullable switch per weekday, so null, false and true are three distinct states.
        /// </summary>
        public bool? PbFilterMonday { get; set; }

        public bool? PbFilterTuesday { get; set; }

        public bool? PbFilterWednesday { get; set; }

        public bool? PbFilterThursday { get; set; }

        public bool? PbFilterFriday { get; set; }

        public bool? PbFilterSaturday { get; set; }

        public bool? PbFilterSunday { get; set; }

        /// <summary>
        /// Numeric filter inputs: kind, target object id, type, low and high bounds, a constraints
        /// string, interpolation, location mapping and sample point.
        /// </summary>
        public int? PyNumericFilter { get; set; }

        public int? NumericFilterObjectId { get; set; }

        public int? PyNumericFilterType { get; set; }

        /// <summary>
        /// Nothing here requires the low bound to be at most the high bound.
        /// </summary>
        public double? PdFilterLow { get; set; }

        public double? PdFilterHigh { get; set; }

        public string DdlArraySelectedFilterConstaints { get; set; }

        public int? PyNumericFilterInterpolation { get; set; }

        public int? PyNumericFilterLocationMapping { get; set; }

        public int? NumericFilterSamplePointId { get; set; }

        /// <summary>
        /// All-items scope flags for variables, sample points, sources, sample types and data
        /// qualifiers, each nullable.
        /// </summary>
        public bool? PbAllVariables { get; set; }

        public bool? PbAllSamplePoints { get; set; }

        public bool? PbAllSources { get; set; }

        public bool? PbAllSampleTypes { get; set; }

        public bool? PbAllDataQualifiers { get; set; }

        /// <summary>
        /// Selected items come as one unparsed string per kind, so their format is whatever caller
        /// and consumer agree on.
        /// </summary>
        public string CbArraySelectedVariables { get; set; }

        public string CbArraySelectedSources { get; set; }

        public string CbArraySelectedSampleTypes { get; set; }

        public string CbArraySelectedDataQualifiers { get; set; }

        public string DdlArraySelectedSamplePoints { get; set; }

        /// <summary>
        /// Three more sample-point strings, told apart by the Filter and Compare suffixes; all are
        /// stored unparsed.
        /// </summary>
        public string DdlArraySelectedSamplePointsRelatedLocations { get; set; }

        public string DdlArraySelectedSamplePointsRelatedLocationsFilter { get; set; }

        public string DdlArraySelectedSamplePointsRelatedLocationsCompare { get; set; }

        /// <summary>
        /// Nullable, so a save can be described without an existing rule id.
        /// </summary>
        public int? ThresholdRuleId { get; set; }

        public int? ThresholdId { get; set; }

        /// <summary>
        /// A plain int, unlike the nearby ids, so an unset value is 0 rather than null.
        /// </summary>
        public int OriginatingThresholdRuleIdIfRequestingCopy { get; set; }

        public int? OrderNumber { get; set; }

        /// <summary>
        /// Leaves every property at its default: null for strings and nullable types, 0 for the
        /// copy-source id.
        /// </summary>
        public ThresholdRuleSaveOneGoParameters() { }

        /// <summary>
        /// Takes one argument per property, in declaration order, and assigns each straight across
        /// with no checks, conversion or defaults, so nulls and empty strings are stored as given.
        /// Many neighbouring arguments share a type, such as the runs of int? and string, so
        /// swapping two still compiles; named arguments keep the mapping visible.
        /// </summary>
        public ThresholdRuleSaveOneGoParameters(string psRuleName, int? updateUserId, int? thresholdLevelTypeId, int? plConsecutiveBreaches, int? plConsecutiveBreachWindow, int? pyConsecutiveBreachPeriod, int? pyConsecutiveBreachMode, int? pyComparisonType, int? comparisonObjectId, int? pyComparisonOperator, int? pyComparisonInterpolation, int? pyComparisonLocationMapping, int? comparisonSamplePointId, string pdtStartDate, string pdtStartDateDay, string pdtStartDateMonth, string pdtStartDateYear, string pdtStartDateHours, string pdtStartDateMinutes, string pdtStartDateSeconds, string pdtEndDate, string pdtEndDateDay, string pdtEndDateMonth, string pdtEndDateYear, string pdtEndDateHours, string pdtEndDateMinutes, string pdtEndDateSeconds, bool? pbFilterTime, string pdtFilterStartTime, string pdtFilterStartTimeHours, string pdtFilterStartTimeMinutes, string pdtFilterStartTimeSeconds, string pdtFilterEndTime, string pdtFilterEndTimeHours, string pdtFilterEndTimeMinutes, string pdtFilterEndTimeSeconds, bool? pbFilterMonth, string pyStartMonth, string pyEndMonth, bool? pbFilterMonday, bool? pbFilterTuesday, bool? pbFilterWednesday, bool? pbFilterThursday, bool? pbFilterFriday, bool? pbFilterSaturday, bool? pbFilterSunday, int? pyNumericFilter, int? numericFilterObjectId, int? pyNumericFilterType, double? pdFilterLow, double? pdFilterHigh, string ddlArraySelectedFilterConstaints, int? pyNumericFilterInterpolation, int? pyNumericFilterLocationMapping, int? numericFilterSamplePointId, bool? pbAllVariables, bool? pbAllSamplePoints, bool? pbAllSources, bool? pbAllSampleTypes, bool? pbAllDataQualifiers, string cbArraySelectedVariables, string cbArraySelectedSources, string cbArraySelectedSampleTypes, string cbArraySelectedDataQualifiers, string ddlArraySelectedSamplePoints, string ddlArraySelectedSamplePointsRelatedLocations, string ddlArraySelectedSamplePointsRelatedLocationsFilter, string ddlArraySelectedSamplePointsRelatedLocationsCompare, int? thresholdRuleId, int? thresholdId, int originatingThresholdRuleIdIfRequestingCopy, int? orderNumber)
        {
            this.PsRuleName = psRuleName;
            this.UpdateUserId = updateUserId;
            this.ThresholdLevelTypeId = thresholdLevelTypeId;
            this.PlConsecutiveBreaches = plConsecutiveBreaches;
            this.PlConsecutiveBreachWindow = plConsecutiveBreachWindow;
            this.PyConsecutiveBreachPeriod = pyConsecutiveBreachPeriod;
            this.PyConsecutiveBreachMode = pyConsecutiveBreachMode;
            this.PyComparisonType = pyComparisonType;
            this.ComparisonObjectId = comparisonObjectId;
            this.PyComparisonOperator = pyComparisonOperator;
            this.PyComparisonInterpolation = pyComparisonInterpolation;
            this.PyComparisonLocationMapping = pyComparisonLocationMapping;
            this.ComparisonSamplePointId = comparisonSamplePointId;
            // The whole start date and its parts are copied into separate properties, so later
            // changing one does not update the others.
            this.PdtStartDate = pdtStartDate;
            this.PdtStartDateDay = pdtStartDateDay;
            this.PdtStartDateMonth = pdtStartDateMonth;
            this.PdtStartDateYear = pdtStartDateYear;
            this.PdtStartDateHours = pdtStartDateHours;
            this.PdtStartDateMinutes = pdtStartDateMinutes;
            this.PdtStartDateSeconds = pdtStartDateSeconds;
            this.PdtEndDate = pdtEndDate;
            this.PdtEndDateDay = pdtEndDateDay;
            this.PdtEndDateMonth = pdtEndDateMonth;
            this.PdtEndDateYear = pdtEndDateYear;
            this.PdtEndDateHours = pdtEndDateHours;
            this.PdtEndDateMinutes = pdtEndDateMinutes;
            this.PdtEndDateSeconds = pdtEndDateSeconds;
            this.PbFilterTime = pbFilterTime;
            this.PdtFilterStartTime = pdtFilterStartTime;
            this.PdtFilterStartTimeHours = pdtFilterStartTimeHours;
            this.PdtFilterStartTimeMinutes = pdtFilterStartTimeMinutes;
            this.PdtFilterStartTimeSeconds = pdtFilterStartTimeSeconds;
            this.PdtFilterEndTime = pdtFilterEndTime;
            this.PdtFilterEndTimeHours = pdtFilterEndTimeHours;
            this.PdtFilterEndTimeMinutes = pdtFilterEndTimeMinutes;
            this.PdtFilterEndTimeSeconds = pdtFilterEndTimeSeconds;
            this.PbFilterMonth = pbFilterMonth;
            this.PyStartMonth = pyStartMonth;
            this.PyEndMonth = pyEndMonth;
            this.PbFilterMonday = pbFilterMonday;
            this.PbFilterTuesday = pbFilterTuesday;
            this.PbFilterWednesday = pbFilterWednesday;
            this.PbFilterThursday = pbFilterThursday;
            this.PbFilterFriday = pbFilterFriday;
            this.PbFilterSaturday = pbFilterSaturday;
            this.PbFilterSunday = pbFilterSunday;
            this.PyNumericFilter = pyNumericFilter;
            this.NumericFilterObjectId = numericFilterObjectId;
            this.PyNumericFilterType = pyNumericFilterType;
            this.PdFilterLow = pdFilterLow;
            this.PdFilterHigh = pdFilterHigh;
            this.DdlArraySelectedFilterConstaints = ddlArraySelectedFilterConstaints;
            this.PyNumericFilterInterpolation = pyNumericFilterInterpolation;
            this.PyNumericFilterLocationMapping = pyNumericFilterLocationMapping;
            this.NumericFilterSamplePointId = numericFilterSamplePointId;
            this.PbAllVariables = pbAllVariables;
            this.PbAllSamplePoints = pbAllSamplePoints;
            this.PbAllSources = pbAllSources;
            this.PbAllSampleTypes = pbAllSampleTypes;
            this.PbAllDataQualifiers = pbAllDataQualifiers;
            this.CbArraySelectedVariables = cbArraySelectedVariables;
            this.CbArraySelectedSources = cbArraySelectedSources;
            this.CbArraySelectedSampleTypes = cbArraySelectedSampleTypes;
            this.CbArraySelectedDataQualifiers = cbArraySelectedDataQualifiers;
            this.DdlArraySelectedSamplePoints = ddlArraySelectedSamplePoints;
            this.DdlArraySelectedSamplePointsRelatedLocations = ddlArraySelectedSamplePointsRelatedLocations;
            this.DdlArraySelectedSamplePointsRelatedLocationsFilter = ddlArraySelectedSamplePointsRelatedLocationsFilter;
            this.DdlArraySelectedSamplePointsRelatedLocationsCompare = ddlArraySelectedSamplePointsRelatedLocationsCompare;
            this.ThresholdRuleId = thresholdRuleId;
            this.ThresholdId = thresholdId;
            // The copy-source id is copied as a plain int, so passing 0 stores 0.
            this.OriginatingThresholdRuleIdIfRequestingCopy = originatingThresholdRuleIdIfRequestingCopy;
            this.OrderNumber = orderNumber;
        }
    }
}
