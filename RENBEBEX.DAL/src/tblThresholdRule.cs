/*
 * Maps a threshold rule: its name and threshold id, time, month, weekday and date filters, flags
 * that apply it to all variables, sample points, sources, sample types or data qualifiers, and
 * numeric-filter and comparison settings, each with an object, interpolation and location mapping.
 * It also holds consecutive-breach settings, a successor rule id and an order. Nearly every column
 * is nullable, so an unset setting reads as null rather than false or 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblThresholdRule")]
    public class tblThresholdRule
    {
        [Key]
        public int lThresholdRuleID { get; set; }

        public int? lThresholdID { get; set; }

        [StringLength(100)]
        public string sRuleName { get; set; }

        public bool? bFilterTime { get; set; }

        public DateTime? dtFilterStartTime { get; set; }

        public DateTime? dtFilterEndTime { get; set; }

        public bool? bFilterMonth { get; set; }
        public byte? yStartMonth { get; set; }
        public byte? yEndMonth { get; set; }

        public bool? bFilterMonday { get; set; }

        public bool? bFilterTuesday { get; set; }

        public bool? bFilterWednesday { get; set; }

        public bool? bFilterThursday { get; set; }

        public bool? bFilterFriday { get; set; }

        public bool? bFilterSaturday { get; set; }

        public bool? bFilterSunday { get; set; }

        public int? lThresholdLevelTypeID { get; set; }

        public bool? bAllVariables { get; set; }

        public bool? bAllSamplePoints { get; set; }

        public bool? bAllSources { get; set; }

        public bool? bAllSampleTypes { get; set; }

        public bool? bAllDataQualifiers { get; set; }

        /// <summary>
        /// Virtual navigation to the related level-type entity, which can be lazily loaded when
        /// proxies are enabled. As a navigation property, it maps no column of its own.
        /// </summary>
        public virtual tlkpThresholdLevelType tlkpThresholdLevelType { get; set; }

        public byte? yNumericFilter { get; set; }

        public int? lNumericFilterObjectID { get; set; }

        public byte? yNumericFilterType { get; set; }

        public double? dFilterLow { get; set; }

        public double? dFilterHigh { get; set; }

        public int? yNumericFilterInterpolation { get; set; }

        public byte? yNumericFilterLocationMapping { get; set; }

        public int? lNumericFilterSamplePointID { get; set; }

        public int? yComparisonInterpolation { get; set; }

        public byte? yComparisonType { get; set; }

        public int? lComparisonObjectID { get; set; }

        public byte? yComparisonLocationMapping { get; set; }

        public int? lComparisonSamplePointID { get; set; }

        public DateTime? dtStartDate { get; set; }

        public DateTime? dtEndDate { get; set; }

        public byte? lStatusID { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// The consecutive-breach settings are separate nullable columns, so any one of them can be
        /// null while the others are set.
        /// </summary>
        public int? lConsecutiveBreaches { get; set; }

        public int? lConsecutiveBreachWindow { get; set; }

        /// <summary>
        /// Holds another rule's id as a plain int?. No navigation property on this class links to
        /// that rule.
        /// </summary>
        public int? lSuccessorThresholdRuleID { get; set; }

        public byte? yComparisonOperator { get; set; }

        public byte? yConsecutiveBreachMode { get; set; }

        public byte? yConsecutiveBreachPeriod { get; set; }

        public int? lOrder { get; set; }
    }
}
