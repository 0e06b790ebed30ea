/*
 * Holds one full calculation definition. Most members are non-nullable, so an unset value reads as
 * 0, false or DateTime.MinValue, unlike the nullable members of CalcListResult. Only a few ids,
 * the detection limit and the custom flags can be null.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class CalculationResult
    {
        public int lCalcID { get; set; }
        public string sCalcName { get; set; }
        public string sDisplayText { get; set; }
        public string sEncodedText { get; set; }
        public int lVariableResultID { get; set; }
        public bool bActive { get; set; }
        /// <summary>
        /// dtDateFrom and dtDateTo are not nullable, so a range with no start or end reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime dtDateFrom { get; set; }
        public DateTime dtDateTo { get; set; }
        public byte yCycle { get; set; }
        public byte yCycleFrom { get; set; }
        public byte yCycleTo { get; set; }
        /// <summary>
        /// lSourceID is nullable while lUserID and lUpdateUserID are not, so only the source can be
        /// absent.
        /// </summary>
        public int? lSourceID { get; set; }
        public int lUserID { get; set; }
        public int lUpdateUserID { get; set; }
        public DateTime dtCreation { get; set; }
        public int lResultLocationID { get; set; }
        public string sDescription { get; set; }
        public byte yCalcType { get; set; }
        public bool bPreset { get; set; }
        public int lDecimalPlaces { get; set; }
        public bool bAddPrefix { get; set; }
        public double? dDetectionLimit { get; set; }
        public bool? bCustomAllSamplePoints { get; set; }
        public bool? bCustomAllVariables { get; set; }
        public int? lCustomCalculationTypeID { get; set; }
        /// <summary>
        /// lStatusID is a byte, limiting it to 0 to 255.
        /// </summary>
        public byte lStatusID { get; set; }
        public int? lTargetSampleTypeID { get; set; }
        public bool bDeleted { get; set; }
        public int lKeyVariable { get; set; }
        public bool bCustomAllSampleTypes { get; set; }
        public bool bCustomAllSources { get; set; }
        /// <summary>
        /// yNonNumericBehaviour is a byte, and sNonNumericReplacement starts as "", so it is never
        /// null unless set to null.
        /// </summary>
        public byte yNonNumericBehaviour { get; set; }
        public string sNonNumericReplacement { get; set; } = "";
        /// <summary>
        /// The twelve bCopy flags match the twelve in TranslationGridResult by name, and each
        /// defaults to false.
        /// </summary>
        public bool bCopyAnalysisDate { get; set; }
        public bool bCopyChanged { get; set; }
        public bool bCopyComment { get; set; }
        public bool bCopyCoordinates { get; set; }
        public bool bCopyDataQualifier { get; set; }
        public bool bCopyDetectionLimit { get; set; }
        public bool bCopyLabRef { get; set; }
        public bool bCopySampleRef { get; set; }
        public bool bCopyTestMethod { get; set; }
        public bool bCopyUncertainty { get; set; }
        public bool bCopyUserDefinedFields { get; set; }
        public bool bCopyUpdateUser { get; set; }
    }
}
