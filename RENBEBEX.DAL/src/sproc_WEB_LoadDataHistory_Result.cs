/*
 * Flat row for one history entry of a data item. It carries the data row's fields plus
 * lDataHistoryID. Variable, sample point, unit, source, file and sample type come both as ids and
 * as resolved text. Each value has a text form and an optional double, with optional detection
 * limit, uncertainty, min and max. Five UDF strings hold free text.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sproc_WEB_LoadDataHistory_Result
    {
        /// <summary>
        /// Both ids are long, wider than the int ids that follow them. Narrowing either one to int
        /// can overflow.
        /// </summary>
        public long lDataHistoryID { get; set; }
        public long lDataID { get; set; }
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }
        public int lSourceID { get; set; }
        public DateTime dtDate { get; set; }
        public string sText { get; set; }
        public double? dValue { get; set; }
        public string sOriginalText { get; set; }
        public string sCultureName { get; set; }
        public string sTag { get; set; }
        public int lBatchID { get; set; }
        public int? bChanged { get; set; }
        public string sComment { get; set; }
        public int lSampleTypeID { get; set; }
        /// <summary>
        /// This flag is an int here, not the bool used in the plain data row. Copying between the
        /// two needs a conversion such as bDeleted != 0.
        /// </summary>
        public int bDeleted { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }
        /// <summary>
        /// The end date and the three location doubles are non-nullable. An unset value reads as
        /// DateTime.MinValue or 0, not as empty.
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
        public string sUpdateUser { get; set; }
        public double? dMin { get; set; }
        public double? dMax { get; set; }
        public string sVariableLongName { get; set; }
        public string sSamplePointLongName { get; set; }
        public string sUnit { get; set; }
        public string sSourceName { get; set; }
        public string sFileName { get; set; }
        public string sSampleType { get; set; }
    }
}
