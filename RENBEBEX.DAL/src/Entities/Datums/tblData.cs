/*
 * Maps tblData, one stored value for a variable at a sample point and date, loaded as part of a
 * batch, together with its analysis details, user-defined text fields and threshold results. It
 * links up to its tblBatch and out to the threshold breaches and exceedances recorded against it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Batches;
using RENBEBEX.DAL.Entities.Thresholds;

namespace RENBEBEX.DAL.Entities.Datums
{
    [Table("tblData")]
    public class tblData
    {
        /// <summary>
        /// All three collections start empty so a new data row can take breaches and exceedances
        /// before it is saved.
        /// </summary>
        public tblData()
        {
            tblThresholdBreaches = new HashSet<tblThresholdBreach>();
            CheckedThresholdExceedances = new HashSet<tblThresholdExceedance>();
            ComparedThresholdExceedances = new HashSet<tblThresholdExceedance>();
        }

        /// <summary>
        /// A 64-bit key, unlike the int keys of the other tables here, so any code that holds ids
        /// of this table needs long.
        /// </summary>
        [Key]
        public long lDataID { get; set; }

        public int lVariableID { get; set; }

        public int lSamplePointID { get; set; }

        public int lSourceID { get; set; }

        public DateTime dtDate { get; set; }

        [StringLength(200)]
        public string sText { get; set; }

        /// <summary>
        /// Nullable, so a row may carry only sText and no numeric value.
        /// </summary>
        public double? dValue { get; set; }

        [StringLength(5)]
        public string sTag { get; set; }

        public int lBatchID { get; set; }

        public bool bChanged { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        public int lSampleTypeID { get; set; }

        /// <summary>
        /// Computed: Entity Framework never writes it and rereads it after each save, so setting it
        /// here does not mark the row deleted.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        public DateTime dtEndDate { get; set; }

        /// <summary>
        /// Not nullable, so a row saved without a location stores 0 on each axis.
        /// </summary>
        public double dLocationX { get; set; }

        public double dLocationY { get; set; }

        public double dLocationZ { get; set; }

        public byte? yCalculated { get; set; }

        public DateTime? dtAnalysis { get; set; }

        public double? dDetectionLimit { get; set; }

        [StringLength(50)]
        public string sTestMethod { get; set; }

        public double? dUncertainty { get; set; }

        [StringLength(10)]
        public string sDataQualifier { get; set; }

        [StringLength(100)]
        public string sUDF1 { get; set; }

        [StringLength(100)]
        public string sUDF2 { get; set; }

        [StringLength(100)]
        public string sUDF3 { get; set; }

        [StringLength(100)]
        public string sUDF4 { get; set; }

        [StringLength(100)]
        public string sUDF5 { get; set; }

        public bool? bThresholdBreach { get; set; }

        public int? lSampleRefID { get; set; }

        public byte? lStatusID { get; set; }

        public int? lLabRefID { get; set; }

        public long? lImportDataID { get; set; }

        public virtual tblBatch tblBatch { get; set; }

        public virtual ICollection<tblThresholdBreach> tblThresholdBreaches { get; set; }

        /// <summary>
        /// Two collections of the same exceedance type, each its own relationship, so a row in one
        /// is not in the other.
        /// </summary>
        public virtual ICollection<tblThresholdExceedance> CheckedThresholdExceedances { get; set; }

        public virtual ICollection<tblThresholdExceedance> ComparedThresholdExceedances { get; set; }

    }
}
