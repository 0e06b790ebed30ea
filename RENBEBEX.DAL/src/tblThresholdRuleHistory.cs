/*
 * Entity for tblThresholdRuleHistory rows. Each row holds a threshold rule's settings: time, month
 * and weekday filters, "all" scope flags, a numeric filter with low and high bounds, a comparison
 * target, a date range and consecutive-breach settings. Every column except the key is nullable,
 * so a row may record only some settings. lThresholdRuleID and lThresholdID are plain ints with no
 * navigation properties.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblThresholdRuleHistory")]
    public class tblThresholdRuleHistory
    {
        [Key]
        public int lThresholdRuleHistoryID { get; set; }
        public Nullable<int> lThresholdRuleID { get; set; }
        public Nullable<int> lThresholdID { get; set; }
        [StringLength(100)]
        public string sRuleName { get; set; }
        /// <summary>
        /// The time, month and weekday filter flags and their bounds are independent nullable
        /// columns, and nothing here ties a flag to its bounds.
        /// </summary>
        public Nullable<bool> bFilterTime { get; set; }
        public Nullable<System.DateTime> dtFilterStartTime { get; set; }
        public Nullable<System.DateTime> dtFilterEndTime { get; set; }
        public Nullable<bool> bFilterMonth { get; set; }
        /// <summary>
        /// The month bounds are nullable bytes, so any value from 0 to 255 fits; nothing here
        /// limits them to 1 to 12.
        /// </summary>
        public Nullable<byte> yStartMonth { get; set; }
        public Nullable<byte> yEndMonth { get; set; }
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
        /// <summary>
        /// dFilterLow and dFilterHigh are independent nullable doubles, and nothing here requires
        /// dFilterLow &lt;= dFilterHigh.
        /// </summary>
        public Nullable<double> dFilterLow { get; set; }
        public Nullable<double> dFilterHigh { get; set; }
        /// <summary>
        /// This is a nullable int, unlike the nullable byte used for yNumericFilterType, so values
        /// above 255 fit. yComparisonInterpolation is typed the same way.
        /// </summary>
        public Nullable<int> yNumericFilterInterpolation { get; set; }
        public Nullable<byte> yNumericFilterLocationMapping { get; set; }
        public Nullable<int> lNumericFilterSamplePointID { get; set; }
        public Nullable<int> yComparisonInterpolation { get; set; }
        public Nullable<byte> yComparisonType { get; set; }
        public Nullable<int> lComparisonObjectID { get; set; }
        public Nullable<byte> yComparisonLocationMapping { get; set; }
        public Nullable<int> lComparisonSamplePointID { get; set; }
        public Nullable<System.DateTime> dtStartDate { get; set; }
        public Nullable<System.DateTime> dtEndDate { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<int> lStatusID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        /// <summary>
        /// The consecutive-breach count, window, mode and period are separate nullable columns, so
        /// any of them can be set without the others.
        /// </summary>
        public Nullable<int> lConsecutiveBreaches { get; set; }
        public Nullable<int> lConsecutiveBreachWindow { get; set; }
        public Nullable<int> lSuccessorThresholdRuleID { get; set; }
        public Nullable<byte> yComparisonOperator { get; set; }
        public Nullable<byte> yConsecutiveBreachMode { get; set; }
        public Nullable<byte> yConsecutiveBreachPeriod { get; set; }
    }
}
