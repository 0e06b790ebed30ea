/*
 * Maps threshold levels with their threshold and level names, action, comment, type, importance
 * and rule name, each tied to an optional sample point and variable, lower and upper limits, and
 * an optional date range. Four key properties in Column Order 0 to 3 identify a row: threshold,
 * level, instance and source.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    public class uvw_Active_ThresholdLevels
    {
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lThresholdID { get; set; }
        [StringLength(50)]
        public string Threshold_Name { get; set; }
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lThresholdLevelID { get; set; }
        [StringLength(160)]
        public string Level_Name { get; set; }
        [StringLength(1000)]
        public string Level_Action { get; set; }
        [StringLength(1000)]
        public string Level_Comment { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lThresholdInstanceID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        /// <summary>
        /// Either limit may be null, which leaves that side of the level with no value.
        /// </summary>
        public Nullable<double> Level_Lower_Limit { get; set; }
        public Nullable<double> Level_Upper_Limit { get; set; }
        /// <summary>
        /// Both dates are nullable, so a row may have no start date, no end date, or neither.
        /// </summary>
        public Nullable<System.DateTime> dtDateStart { get; set; }
        public Nullable<System.DateTime> dtDateEnd { get; set; }
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSourceID { get; set; }
        [StringLength(50)]
        public string Level_Type { get; set; }
        public Nullable<int> Level_Importance { get; set; }
        /// <summary>
        /// RuleName is the only string in this class with no length limit.
        /// </summary>
        public string RuleName { get; set; }
    }
}
