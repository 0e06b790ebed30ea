/*
 * Entity for a custom calculation type, mapped to tblCustomCalculationType. It names a stored
 * procedure and description and holds nullable flags for which lists, targets and options to list,
 * show or hide.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCustomCalculationType")]
    public partial class tblCustomCalculationType
    {
        [Key]
        public int lCustomCalculationTypeID { get; set; }
        [StringLength(200)]
        public string sCalcName { get; set; }
        [StringLength(1000)]
        public string sStoredProcedure { get; set; }
        [StringLength(4000)]
        public string sDescription { get; set; }
        /// <summary>
        /// Each flag is a nullable bool, so a reader must decide how to treat null alongside true
        /// and false.
        /// </summary>
        public Nullable<bool> bListSamplePoints { get; set; }
        public Nullable<bool> bListVariables { get; set; }
        public Nullable<bool> bVariableMapping { get; set; }
        public Nullable<bool> bShowTargetSamplePoint { get; set; }
        public Nullable<bool> bShowTargetVariable { get; set; }
        public Nullable<bool> bShowTargetSource { get; set; }
        public Nullable<bool> bHideDecimalPlacesOption { get; set; }
        public Nullable<bool> bHideDetectionLimit { get; set; }
        public Nullable<bool> bHidePrefixLessThan { get; set; }
        public Nullable<bool> bHideCalcGroups { get; set; }
    }
}
