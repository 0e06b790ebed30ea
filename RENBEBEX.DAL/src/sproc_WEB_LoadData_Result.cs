/*
 * Flat row for one data item. It carries ids for variable, sample point, source, batch and sample
 * type, together with their resolved names, unit and file. Each value has a text form, the
 * original text with its culture name, and an optional double. Measurement detail is optional:
 * analysis date, detection limit, uncertainty, min and max. Five UDF strings hold free text.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sproc_WEB_LoadData_Result
    {
        public long lDataID { get; set; }
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }
        public int lSourceID { get; set; }
        public DateTime dtDate { get; set; }
        public string sText { get; set; }
        public double? dValue { get; set; }
        public string sTag { get; set; }
        public int lBatchID { get; set; }
        public int? bChanged { get; set; }
        public string sComment { get; set; }
        public int lSampleTypeID { get; set; }
        /// <summary>
        /// This flag is a bool here, while the history row types bDeleted as an int.
        /// </summary>
        public bool bDeleted { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }
        /// <summary>
        /// The end date and the location doubles cannot be null. Unset, they read as
        /// DateTime.MinValue and 0.
        /// </summary>
        public DateTime dtEndDate { get; set; }
        public double dLocationX { get; set; }
        public double dLocationY { get; set; }
        public double dLocationZ { get; set; }
        public byte? yCalculated { get; set; }
        public string sSampleRef { get; set; }
        public string sLabRef { get; set; }
        public DateTime? dtAnalysis { get; set; }
        public double? dDetectionLimit { get; set; }
        public string sTestMethod { get; set; }
        public double? dUncertainty { get; set; }
        public string sDataQualifier { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public bool? bThresholdBreach { get; set; }
        public byte? lStatusID { get; set; }
        public int? lSampleRefID { get; set; }
        public int? lLabRefID { get; set; }
        /// <summary>
        /// Nullable long, so a row may have no import id. This field has no counterpart in the
        /// history row.
        /// </summary>
        public long? lImportDataID { get; set; }
        public double? dMin { get; set; }
        public double? dMax { get; set; }
        public string sVariableLongName { get; set; }
        public string sSamplePointLongName { get; set; }
        public string sUnit { get; set; }
        public string sSourceName { get; set; }
        public string sFileName { get; set; }
        public string sSampleType { get; set; }
        public string sUpdateUser { get; set; }
        public string sOriginalText { get; set; }
        public string sCultureName { get; set; }
    }
}
