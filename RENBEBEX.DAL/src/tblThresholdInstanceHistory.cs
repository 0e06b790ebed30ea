/*
 * Entity for tblThresholdInstanceHistory rows, with a composite key of lThresholdInstanceHistoryID
 * and lThresholdInstanceID. The same history id may repeat across instances as long as the pair is
 * unique.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblThresholdInstanceHistory")]
    public class tblThresholdInstanceHistory
    {
        /// <summary>
        /// Column Order sets the key position; this is the first part of the composite key. Entity
        /// Framework uses that order to match key values when a composite key is declared by
        /// attributes.
        /// </summary>
        [Key]
        [Column(Order=0)]
        public int lThresholdInstanceHistoryID { get; set; }
        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not generate this value, so it must
        /// be set before the row is inserted.
        /// </summary>
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lThresholdInstanceID { get; set; }
        public Nullable<int> lThresholdLevelID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        public Nullable<System.DateTime> dtDateStart { get; set; }
        public Nullable<System.DateTime> dtDateEnd { get; set; }
        /// <summary>
        /// sName allows up to 160 characters here, against 100 in tblThresholdInstanceAutohistory.
        /// </summary>
        [StringLength(160)]
        public string sName { get; set; }
        [StringLength(1000)]
        public string sAction { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        [StringLength(500)]
        public string sChange { get; set; }
    }
}
