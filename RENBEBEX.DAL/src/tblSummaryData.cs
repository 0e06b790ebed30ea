/*
 * Maps tblSummaryData rows: statistics columns such as mean, min, max, variance and percentiles,
 * bound by lVariableID, lSamplePointID and lSourceID to a variable, a sample point and a source.
 * Each of these three has a virtual navigation property that can be lazily loaded. The date range
 * and every statistic are optional.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSummaryData")]
    public class tblSummaryData
    {
        [Key]
        public int lSummaryDataID { get; set; }
        /// <summary>
        /// These three IDs are non-nullable ints, so an unassigned one is saved as 0 rather than
        /// NULL.
        /// </summary>
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }
        public int lSourceID { get; set; }
        public Nullable<System.DateTime> dtDateStart { get; set; }
        public Nullable<System.DateTime> dtDateEnd { get; set; }
        /// <summary>
        /// The statistics are Nullable&lt;float&gt;, which is single precision, so 0.1 is held as
        /// about 0.100000001. Null marks a statistic with no value.
        /// </summary>
        public Nullable<float> dMean { get; set; }
        public Nullable<float> dMin { get; set; }
        public Nullable<float> dMax { get; set; }
        public Nullable<int> lNumberThreshold { get; set; }
        public Nullable<int> lNumberValues { get; set; }
        public Nullable<int> lExpectedValues { get; set; }
        public Nullable<float> dVariance { get; set; }
        public Nullable<float> dSkewness { get; set; }
        public Nullable<float> dKurtosis { get; set; }
        public Nullable<float> dConfidence { get; set; }
        public Nullable<float> dMedian { get; set; }
        public Nullable<float> dLowPercentile { get; set; }
        public Nullable<float> dHighPercentile { get; set; }
        public Nullable<float> dMostCommon { get; set; }
        public Nullable<int> lMostCommonCount { get; set; }
        public Nullable<float> dStandardDeviation { get; set; }
        /// <summary>
        /// bCanRecalculate is a nullable int but bChanged is not, so on a new instance
        /// bCanRecalculate starts as null and bChanged starts as 0.
        /// </summary>
        public Nullable<int> bCanRecalculate { get; set; }
        public int bChanged { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public int bDeleted { get; set; }
    
        public virtual tblSamplePoint tblSamplePoint { get; set; }
        public virtual tblSource tblSource { get; set; }
        public virtual tblVariable tblVariable { get; set; }
    }
}
