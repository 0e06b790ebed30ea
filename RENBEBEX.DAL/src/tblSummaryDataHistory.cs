/*
 * Maps tblSummaryDataHistory rows keyed by lSummaryDataHistoryID. Each row carries lSummaryDataID
 * and the same statistic columns as tblSummaryData, but has no navigation properties. Related rows
 * are reached only by querying on the stored IDs.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSummaryDataHistory")]
    public class tblSummaryDataHistory
    {
        [Key]
        public int lSummaryDataHistoryID { get; set; }
        /// <summary>
        /// lSummaryDataID is a plain int, and no key or link in this class limits how many history
        /// rows share it.
        /// </summary>
        public int lSummaryDataID { get; set; }
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }
        public int lSourceID { get; set; }
        public Nullable<System.DateTime> dtDateStart { get; set; }
        public Nullable<System.DateTime> dtDateEnd { get; set; }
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
        public Nullable<int> bCanRecalculate { get; set; }
        /// <summary>
        /// bChanged and bDeleted are nullable ints here but non-nullable in tblSummaryData. Copying
        /// a history row back into a summary row therefore needs a value for null, for example
        /// bChanged ?? 0.
        /// </summary>
        public Nullable<int> bChanged { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> bDeleted { get; set; }
    }
}
