/*
 * Entity for tblThresholdHistory rows, keyed by lThresholdHistoryID. Each row holds lThresholdID
 * plus the names, status and "all" scope flags. lThresholdID is not a key, so many rows may share
 * it.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblThresholdHistory")]
    public class tblThresholdHistory
    {
        [Key]
        public int lThresholdHistoryID { get; set; }
        public int lThresholdID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// bDeleted is an int rather than a bool, so the column accepts any integer value, not only
        /// 0 and 1.
        /// </summary>
        public int bDeleted { get; set; }
        public bool bPreset { get; set; }
        /// <summary>
        /// These nullable bools have three states: true, false, or null when no value was stored.
        /// </summary>
        public Nullable<bool> bComplianceGrid { get; set; }
        /// <summary>
        /// This is a nullable byte, so it holds 0 to 255 or null.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }
        public Nullable<System.DateTime> dtHistoryCreated { get; set; }
    }
}
