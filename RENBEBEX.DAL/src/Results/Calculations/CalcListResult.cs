/*
 * Holds one calculation list row. Most members are nullable, unlike the non-nullable members of
 * CalculationResult, so a missing value stays null instead of becoming 0, false or
 * DateTime.MinValue.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    using System;

    public partial class CalcListResult
    {
        public int lCalcID { get; set; }
        public string sCalcName { get; set; }
        public string sDisplayText { get; set; }
        public string sEncodedText { get; set; }
        public Nullable<int> lVariableResultID { get; set; }
        /// <summary>
        /// bActive, bDeleted, bPreset and bAddPrefix are plain bools and read as false when unset.
        /// </summary>
        public bool bActive { get; set; }
        public Nullable<System.DateTime> dtDateFrom { get; set; }
        public Nullable<System.DateTime> dtDateTo { get; set; }
        /// <summary>
        /// yCycle, yCycleFrom and yCycleTo are nullable bytes, so each holds 0 to 255 or null.
        /// </summary>
        public Nullable<byte> yCycle { get; set; }
        public Nullable<byte> yCycleFrom { get; set; }
        public Nullable<byte> yCycleTo { get; set; }
        public Nullable<int> lSourceID { get; set; }
        public Nullable<int> lUserID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtCreation { get; set; }
        public Nullable<int> lResultLocationID { get; set; }
        public string sDescription { get; set; }
        public Nullable<byte> yCalcType { get; set; }
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public bool bAddPrefix { get; set; }
        /// <summary>
        /// dDetectionLimit is a nullable double, so a value of 0 and no value stay distinguishable.
        /// </summary>
        public Nullable<double> dDetectionLimit { get; set; }
        public Nullable<bool> bCustomAllSamplePoints { get; set; }
        public Nullable<bool> bCustomAllVariables { get; set; }
        public Nullable<int> lCustomCalculationTypeID { get; set; }
        /// <summary>
        /// lStatusID is a nullable byte, not an int, so it holds 0 to 255 or null.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
    }
}
