/*
 * Maps the tblCalc table as a flat record with no navigation properties: a required name, several
 * text fields capped at 1024 characters, and mostly nullable numeric, date and flag columns.
 * Validation that reads these attributes rejects over-long strings before they reach the table.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblCalc")]
    public partial class tblCalc
    {
        [Key]
        public int lCalcID { get; set; }
        /// <summary>
        /// Required rejects null and, by default, empty or whitespace-only strings as well; names
        /// longer than 200 characters also fail validation.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string sCalcName { get; set; }
        [StringLength(1024)]
        public string sDisplayText { get; set; }
        [StringLength(1024)]
        public string sEncodedText { get; set; }
        public Nullable<int> lVariableResultID { get; set; }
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
        /// Computed means the database supplies this value, so a value set in code is not written
        /// on insert or update and is read back after saving.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        /// <summary>
        /// Non-nullable bools start as false on a new instance, so bPreset and bAddPrefix are
        /// stored as false unless set.
        /// </summary>
        public bool bPreset { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public bool bAddPrefix { get; set; }
        public Nullable<double> dDetectionLimit { get; set; }
        public Nullable<bool> bCustomAllSamplePoints { get; set; }
        public Nullable<bool> bCustomAllVariables { get; set; }
        public Nullable<int> lCustomCalculationTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
