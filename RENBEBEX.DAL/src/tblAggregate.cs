/*
 * Maps tblAggregate rows for Entity Framework, with lAggregateID as the single key. Most settings
 * are nullable, so null stays distinct from zero. bDeleted is computed by the database rather than
 * written by the entity.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAggregate")]
    public class tblAggregate
    {
        /// <summary>
        /// A lone int key with no DatabaseGenerated attribute is treated as database-generated by
        /// Entity Framework convention. New rows get their ID on save.
        /// </summary>
        [Key]
        public int lAggregateID { get; set; }
        
        [StringLength(50)]
        public string sAggName { get; set; }
        
        /// <summary>
        /// A nullable byte, so only null or 0 to 255 can be held.
        /// </summary>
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
        /// Computed means Entity Framework leaves this column out of inserts and updates and reads
        /// it back after saving. Setting it in code has no effect on the stored row.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        
        public bool bPreset { get; set; }
        
        public byte ySaveOption { get; set; }
        
        public byte yHistoryOption { get; set; }
        
        public Nullable<int> lDecimalPlaces { get; set; }
        
        /// <summary>
        /// Stored as a nullable byte, so values above 255 do not fit.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        
        /// <summary>
        /// A nullable double, so a missing value is null rather than 0.
        /// </summary>
        public Nullable<double> dValue { get; set; }
    }
}
