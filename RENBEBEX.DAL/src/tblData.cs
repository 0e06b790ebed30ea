/*
 * One recorded value: the variable, sample point, source and sample type it belongs to, when it
 * applies, its numeric or text value, quality details and user fields. Each row belongs to one
 * batch through lBatchID and the tblBatch navigation. The constructor seeds the three threshold
 * collections so they can be filled before saving.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblData")]
    public class tblData
    {
        public tblData()
        {
            tblThresholdBreaches = new HashSet<tblThresholdBreach>();
            CheckedThresholdExceedances = new HashSet<tblThresholdExceedance>();
            ComparedThresholdExceedances = new HashSet<tblThresholdExceedance>();
        }

        /// <summary>
        /// long rather than int, and tables that refer to data rows, such as
        /// tblActionPlan_Breaches, use long for the reference too.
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
        /// A nullable value beside sText, so a row can carry a text result with no number.
        /// </summary>
        public double? dValue { get; set; }

        [StringLength(5)]
        public string sTag { get; set; }

        public int lBatchID { get; set; }

        public int? bChanged { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        public int lSampleTypeID { get; set; }

        /// <summary>
        /// Computed: read back after saves and never written from code.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        public DateTime dtEndDate { get; set; }

        /// <summary>
        /// Non-nullable, so the location coordinates are 0 unless set.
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
        /// Both collections hold tblThresholdExceedance, so each stands for a different
        /// relationship to this row, and they cannot be told apart by naming convention alone.
        /// </summary>
        public virtual ICollection<tblThresholdExceedance> CheckedThresholdExceedances { get; set; }
        public virtual ICollection<tblThresholdExceedance> ComparedThresholdExceedances { get; set; }
    }
}
