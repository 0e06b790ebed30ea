/*
 * Maps a reporting view of monitoring visits, one row per sample point, visit record and name,
 * with planned, actual, lab-received and completion dates plus delay and completion figures.
 */
#pragma warning disable CS1591

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class uvw_Report_MonitoringVisits
    {
        /// <summary>
        /// lSampleID is nullable and outside the key, so a row can load without a sample.
        /// </summary>
        public int? lSampleID { get; set; }

        [StringLength(50)]
        public string sSampleRef { get; set; }

        [StringLength(50)]
        public string sSamplePointLongName { get; set; }

        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointID { get; set; }

        [StringLength(4000)]
        public string sComment { get; set; }

        [StringLength(50)]
        public string sContainerCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVisitRecordID { get; set; }

        public int? lMonitoringScheduleID { get; set; }

        /// <summary>
        /// sName is a string key part limited to 100 characters, so a null value in the view cannot
        /// form a valid key.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [StringLength(100)]
        public string sName { get; set; }

        public DateTime? dtPlanned { get; set; }

        public DateTime? dtActual { get; set; }

        public double? dAnalysisDelay { get; set; }

        public double? dPercentageComplete { get; set; }

        public DateTime? dtLabReceived { get; set; }

        public DateTime? dtComplete { get; set; }
    }
}
