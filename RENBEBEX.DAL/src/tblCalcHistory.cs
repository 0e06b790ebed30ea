/*
 * Entity for a history row of a calculation, mapped to tblCalcHistory. It keeps its own key apart
 * from the calculation's ID, so many rows can refer to one calculation. Most fields are nullable,
 * so a row can hold only part of the calculation's settings.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcHistory")]
    public partial class tblCalcHistory
    {
        [Key]
        public int lCalcHistoryID { get; set; }
        /// <summary>
        /// With no database generation, the ID is stored as the caller sets it, and an unset value
        /// is saved as 0.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lCalcID { get; set; }
        [StringLength(200)]
        public string sCalcName { get; set; }
        [StringLength(1024)]
        public string sDisplayText { get; set; }
        [StringLength(1024)]
        public string sEncodedText { get; set; }
        public Nullable<int> lVariableResultID { get; set; }
        /// <summary>
        /// This is a nullable byte, not a bool, so it holds null or any number from 0 to 255.
        /// </summary>
        public Nullable<byte> bActive { get; set; }
        public Nullable<System.DateTime> dtDateFrom { get; set; }
        public Nullable<System.DateTime> dtDateTo { get; set; }
        public Nullable<byte> yCycle { get; set; }
        public Nullable<byte> yCycleFrom { get; set; }
        public Nullable<byte> yCycleTo { get; set; }
        public Nullable<int> lSourceID { get; set; }
        public Nullable<int> lUserID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtCreation { get; set; }
        public Nullable<int> lResultLocationID { get; set; }
        [StringLength(1024)]
        public string sDescription { get; set; }
        public Nullable<byte> yCalcType { get; set; }
        /// <summary>
        /// The database computes this value, and the value read back after saving replaces whatever
        /// the caller set.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public Nullable<double> dDetectionLimit { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAddPrefix { get; set; }
        public Nullable<bool> bCustomAllSamplePoints { get; set; }
        public Nullable<bool> bCustomAllVariables { get; set; }
        public Nullable<int> lCustomCalculationTypeID { get; set; }
    }
}
