/*
 * Maps tblAggregateHistory, which holds the same columns as tblAggregate under its own key
 * lAggregateHistoryID. This lets several rows refer to one aggregate. lAggregateID is a plain
 * column here, and bDeleted is again computed by the database.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAggregateHistory")]
    public class tblAggregateHistory
    {
        /// <summary>
        /// This key, not lAggregateID, identifies a history row. By Entity Framework convention it
        /// is generated on insert.
        /// </summary>
        [Key]
        public int lAggregateHistoryID { get; set; }
        
        /// <summary>
        /// Marked not generated and not part of the key, so it holds whatever aggregate ID the code
        /// copies in. Nothing in this mapping stops several rows sharing one value.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lAggregateID { get; set; }
        
        [StringLength(50)]
        public string sAggName { get; set; }
        
        public Nullable<byte> yFunction { get; set; }
        
        public Nullable<System.DateTime> dtFrom { get; set; }
        
        public Nullable<System.DateTime> dtTo { get; set; }
        
        public Nullable<byte> yFreq { get; set; }
        
        public Nullable<int> lVariableID { get; set; }
        
        public Nullable<int> lSourceID { get; set; }
        
        public Nullable<int> lTargetVariableID { get; set; }
        
        public Nullable<byte> yCycle { get; set; }
        
        public Nullable<byte> yCycleFrom { get; set; }
        
        public Nullable<byte> yCycleTo { get; set; }
        
        public bool bActive { get; set; }
        
        public Nullable<int> lTargetSourceID { get; set; }
        
        public Nullable<int> lUpdateUserID { get; set; }
        
        public Nullable<System.DateTime> dtLastUpdate { get; set; }
        
        [StringLength(1000)]
        public string sDescription { get; set; }
        
        /// <summary>
        /// Computed, so Entity Framework never writes this column. Copying a value into it before
        /// saving does not store that value.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        
        public bool bPreset { get; set; }
        
        public byte ySaveOption { get; set; }
        
        public byte yHistoryOption { get; set; }
        
        public Nullable<int> lDecimalPlaces { get; set; }
        
        public Nullable<byte> lStatusID { get; set; }
        
        public Nullable<double> dValue { get; set; }
    }
}
