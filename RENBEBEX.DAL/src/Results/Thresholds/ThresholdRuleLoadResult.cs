/*
 * Holds one rule's values as settable properties, with no logic or validation of its own. Nearly
 * every property is nullable, so null stays distinct from 0 or false. lThresholdRuleID and
 * bCreateIndirectBreaches are the only non-nullable value types; they read 0 and false when unset.
 */
using System;

namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdRuleLoadResult
    {
        public int lThresholdRuleID { get; set; }
        public Nullable<int> lThresholdID { get; set; }
        public string sRuleName { get; set; }
        /// <summary>
        /// Nothing in this class ties bFilterTime to dtFilterStartTime or dtFilterEndTime; each of
        /// the three can be null independently.
        /// </summary>
        public Nullable<bool> bFilterTime { get; set; }
        public Nullable<System.DateTime> dtFilterStartTime { get; set; }
        public Nullable<System.DateTime> dtFilterEndTime { get; set; }
        public Nullable<bool> bFilterMonth { get; set; }
        /// <summary>
        /// yStartMonth and yEndMonth are nullable bytes, so each holds null or 0 to 255; no month
        /// range or start-before-end order is enforced here.
        /// </summary>
        public Nullable<byte> yStartMonth { get; set; }
        public Nullable<byte> yEndMonth { get; set; }
        /// <summary>
        /// Seven separate nullable flags, one per weekday name; a null flag is not the same as
        /// false, so readers must handle both.
        /// </summary>
        public Nullable<bool> bFilterMonday { get; set; }
        public Nullable<bool> bFilterTuesday { get; set; }
        public Nullable<bool> bFilterWednesday { get; set; }
        public Nullable<bool> bFilterThursday { get; set; }
        public Nullable<bool> bFilterFriday { get; set; }
        public Nullable<bool> bFilterSaturday { get; set; }
        public Nullable<bool> bFilterSunday { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }
        public Nullable<byte> yNumericFilter { get; set; }
        public Nullable<int> lNumericFilterObjectID { get; set; }
        public Nullable<byte> yNumericFilterType { get; set; }
        public Nullable<double> dFilterLow { get; set; }
        public Nullable<double> dFilterHigh { get; set; }
        /// <summary>
        /// Typed int? even though its y-prefixed neighbours such as yNumericFilterType are byte?,
        /// so this one can hold values above 255.
        /// </summary>
        public Nullable<int> yNumericFilterInterpolation { get; set; }
        public Nullable<byte> yNumericFilterLocationMapping { get; set; }
        public Nullable<int> lNumericFilterSamplePointID { get; set; }
        /// <summary>
        /// Also int? despite its y prefix, unlike yComparisonType and yComparisonLocationMapping,
        /// which are byte?.
        /// </summary>
        public Nullable<int> yComparisonInterpolation { get; set; }
        public Nullable<byte> yComparisonType { get; set; }
        public Nullable<int> lComparisonObjectID { get; set; }
        public Nullable<byte> yComparisonLocationMapping { get; set; }
        public Nullable<int> lComparisonSamplePointID { get; set; }
        public Nullable<System.DateTime> dtStartDate { get; set; }
        public Nullable<System.DateTime> dtEndDate { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<int> lConsecutiveBreaches { get; set; }
        public Nullable<int> lConsecutiveBreachWindow { get; set; }
        public Nullable<int> lSuccessorThresholdRuleID { get; set; }
        public Nullable<byte> yComparisonOperator { get; set; }
        public Nullable<byte> yConsecutiveBreachMode { get; set; }
        public Nullable<byte> yConsecutiveBreachPeriod { get; set; }
        public Nullable<int> lOrder { get; set; }
        /// <summary>
        /// Plain bool, so an unset value reads as false, never null.
        /// </summary>
        public bool bCreateIndirectBreaches { get; set; }
        /// <summary>
        /// Ordinary string with a lower-case name, unlike the other properties; it defaults to
        /// null.
        /// </summary>
        public string ruleAndComplianceName { get; set; }
    }
}
