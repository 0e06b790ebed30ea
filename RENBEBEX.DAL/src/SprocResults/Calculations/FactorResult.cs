/*
 * Declares two unrelated row shapes, and neither class refers to the other. FactorResult is a
 * factor row whose members are each bound to a column by a [Column] attribute. CalcListResult is a
 * calculation listing row with no attributes, so its column mapping is left to the mapper's naming
 * convention.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class FactorResult
    {
        [Column("lFactorID")]
        public int lFactorID { get; set; }
        [Column("sFactorName")]
        public string sFactorName { get; set; }
        [Column("lUpdateUserID")]
        public int lUpdateUserID { get; set; }
        [Column("sObjectFilter")]
        public string sObjectFilter { get; set; }
        [Column("dtUpdate")]
        public DateTime dtUpdate { get; set; }
        [Column("sComment")]
        public string? sComment { get; set; }
        /// <summary>
        /// lStatusID is a byte, so its values run from 0 to 255.
        /// </summary>
        [Column("lStatusID")]
        public byte lStatusID { get; set; }
        [Column("bDeleted")]
        public bool bDeleted { get; set; }
    }

    /// <summary>
    /// Repeats most CalculationResult members but makes almost all value members nullable. Only
    /// lCalcID, bDeleted, bPreset and bAddPrefix stay non-nullable. lTargetSampleTypeID,
    /// lKeyVariable, bCustomAllSampleTypes and bCustomAllSources are absent.
    /// </summary>
    public class CalcListResult
    {
        public int lCalcID { get; set; }
        public string sCalcName { get; set; }
        public string sDisplayText { get; set; }
        public string sEncodedText { get; set; }
        public int? lVariableResultID { get; set; }
        public byte? bActive { get; set; }
        public DateTime? dtDateFrom { get; set; }
        public DateTime? dtDateTo { get; set; }
        public byte? yCycle { get; set; }
        public byte? yCycleFrom { get; set; }
        public byte? yCycleTo { get; set; }
        public int? lSourceID { get; set; }
        public int? lUserID { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtCreation { get; set; }
        public int? lResultLocationID { get; set; }
        public string? sDescription { get; set; }
        public byte? yCalcType { get; set; }
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public int? lDecimalPlaces { get; set; }
        public bool bAddPrefix { get; set; }
        public double? dDetectionLimit { get; set; }
        public bool? bCustomAllSamplePoints { get; set; }
        public bool? bCustomAllVariables { get; set; }
        public int? lCustomCalculationTypeID { get; set; }
        public byte? lStatusID { get; set; }
    }

}
