/*
 * Holds one calculation row: its text, date range, cycle settings, source, decimal places,
 * detection limit and custom-type flags. Every value member except dDetectionLimit is
 * non-nullable, so a null in those columns cannot be stored. DateTime members that are not set
 * read DateTime.MinValue.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationResult
    {
        public int lCalcID { get; set; }
        public string sCalcName { get; set; }
        public string sDisplayText { get; set; }
        public string sEncodedText { get; set; }
        public int lVariableResultID { get; set; }
        /// <summary>
        /// bActive is a byte, not a bool, so it holds 0 to 255 and callers compare numbers.
        /// </summary>
        public byte bActive { get; set; }
        public DateTime dtDateFrom { get; set; }
        public DateTime dtDateTo { get; set; }
        /// <summary>
        /// yCycle, yCycleFrom and yCycleTo are bytes, each limited to 0 to 255.
        /// </summary>
        public byte yCycle { get; set; }
        public byte yCycleFrom { get; set; }
        public byte yCycleTo { get; set; }
        public int lSourceID { get; set; }
        public int lUserID { get; set; }
        public int lUpdateUserID { get; set; }
        public DateTime dtCreation { get; set; }
        public int lResultLocationID { get; set; }
        public string? sDescription { get; set; }
        public byte yCalcType { get; set; }
        public bool bPreset { get; set; }
        public int lDecimalPlaces { get; set; }
        public bool bAddPrefix { get; set; }
        public double? dDetectionLimit { get; set; }
        public bool bCustomAllSamplePoints { get; set; }
        public bool bCustomAllVariables { get; set; }
        public int lCustomCalculationTypeID { get; set; }
        public byte lStatusID { get; set; }
        public int lTargetSampleTypeID { get; set; }
        public bool bDeleted { get; set; }
        public int lKeyVariable { get; set; }
        public bool bCustomAllSampleTypes { get; set; }
        public bool bCustomAllSources { get; set; }
    }
}
