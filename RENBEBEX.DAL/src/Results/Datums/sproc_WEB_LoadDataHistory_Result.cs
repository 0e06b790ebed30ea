/*
 * Holds one history row for a datum: its own long lDataHistoryID plus lDataID, the keys, the value
 * as text and number, location, reference, analysis, UDF and status fields, and display names.
 * Unlike most of the other result types, it does not disable CS1591.
 */
namespace RENBEBEX.DAL.Results.Datums;

public class sproc_WEB_LoadDataHistory_Result
{
    public long lDataHistoryID { get; set; }
    public long lDataID { get; set; }
    public int lVariableID { get; set; }
    public int lSamplePointID { get; set; }
    public int lSourceID { get; set; }
    /// <summary>
    /// dtDate and dtEndDate are non-nullable, so unset values read as DateTime.MinValue, while
    /// dtUpdate and dtAnalysis may be null.
    /// </summary>
    public DateTime dtDate { get; set; }
    public string? sText { get; set; }
    /// <summary>
    /// Nullable beside sText, so a row can hold text with no number.
    /// </summary>
    public double? dValue { get; set; }
    public string? sOriginalText { get; set; }
    public string? sCultureName { get; set; }
    public string? sTag { get; set; }
    public int lBatchID { get; set; }
    public bool bChanged { get; set; }
    public string? sComment { get; set; }
    public int lSampleTypeID { get; set; }
    public bool bDeleted { get; set; }
    public DateTime? dtUpdate { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime dtEndDate { get; set; }
    /// <summary>
    /// The three coordinates are non-nullable doubles, so a missing coordinate reads as 0, not
    /// null.
    /// </summary>
    public double dLocationX { get; set; }
    public double dLocationY { get; set; }
    public double dLocationZ { get; set; }
    /// <summary>
    /// yCalculated and lStatusID are nullable bytes, so set values lie in 0 to 255 and null stays
    /// distinct from 0.
    /// </summary>
    public byte? yCalculated { get; set; }
    public string? sSampleRef { get; set; }
    public string? sLabRef { get; set; }
    public DateTime? dtAnalysis { get; set; }
    public double? dDetectionLimit { get; set; }
    public string? sTestMethod { get; set; }
    public double? dUncertainty { get; set; }
    public string? sDataQualifier { get; set; }
    public string? sUDF1 { get; set; }
    public string? sUDF2 { get; set; }
    public string? sUDF3 { get; set; }
    public string? sUDF4 { get; set; }
    public string? sUDF5 { get; set; }
    /// <summary>
    /// Nullable bool, so it has three states: true, false and null.
    /// </summary>
    public bool? bThresholdBreach { get; set; }
    public byte? lStatusID { get; set; }
    public int? lSampleRefID { get; set; }
    public int? lLabRefID { get; set; }
    public string? sUpdateUser { get; set; }
    public double? dMin { get; set; }
    public double? dMax { get; set; }
    public string? sVariableLongName { get; set; }
    public string? sSamplePointLongName { get; set; }
    public string? sUnit { get; set; }
    public string? sSourceName { get; set; }
    public string? sFileName { get; set; }
    public string? sSampleType { get; set; }
}
