/*
 * Entity for tblThresholdLevelHistory rows, each holding lThresholdLevelID with its name, limits,
 * variable, type and status. lVariableID and lUpdateUserID are required ints, while the limits and
 * type may be null.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblThresholdLevelHistory")]
    public class tblThresholdLevelHistory
    {
        [Key]
        public int lThresholdLevelHistoryID { get; set; }
        public int lThresholdLevelID { get; set; }
        [StringLength(160)]
        public string sName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        [StringLength(1000)]
        public string sAction { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        public Nullable<double> dLowerLimit { get; set; }
        public int lVariableID { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// bDeleted is an int, so any integer value can be stored, not only 0 and 1.
        /// </summary>
        public int bDeleted { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lComplianceThresholdID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
