/*
 * Entity for tblThresholdInstanceAutohistory rows. Each row records lThresholdInstanceID with its
 * limits, date range and text fields, plus sChange and dtChanged. Only the key,
 * lThresholdInstanceID and lStatusID are non-nullable.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblThresholdInstanceAutohistory")]
    public class tblThresholdInstanceAutohistory
    {
        [Key]
        public int lThresholdInstanceAutohistoryID { get; set; }
        public int lThresholdInstanceID { get; set; }
        public Nullable<int> lThresholdLevelID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        /// <summary>
        /// Either limit may be null, so a row can hold only a lower bound, only an upper bound, or
        /// neither. Nothing here requires dLowerLimit &lt;= dUpperLimit.
        /// </summary>
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        public Nullable<System.DateTime> dtDateStart { get; set; }
        public Nullable<System.DateTime> dtDateEnd { get; set; }
        [StringLength(100)]
        public string sName { get; set; }
        [StringLength(1000)]
        public string sAction { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<System.DateTime> dtChanged { get; set; }
        /// <summary>
        /// sChange is limited to 50 characters, tighter than the 500 allowed in
        /// tblThresholdInstanceHistory.
        /// </summary>
        [StringLength(50)]
        public string sChange { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// This is a non-nullable byte, so each row stores a status from 0 to 255.
        /// </summary>
        public byte lStatusID { get; set; }
    }
}
