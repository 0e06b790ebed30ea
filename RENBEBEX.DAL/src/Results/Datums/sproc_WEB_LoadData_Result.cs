namespace RENBEBEX.DAL.Results.Datums;

/// <summary>
/// Holds one current datum row with the same members and types as sproc_WEB_LoadDataHistory_Result
/// except lDataHistoryID, in a different order, plus lImportDataID, lSiteID and four status bytes.
/// Like that type, it does not disable CS1591, and it shows both the raw value fields and the
/// display names that go with them.
/// </summary>
public class sproc_WEB_LoadData_Result
{
    public long lDataID { get; set; }
    public int lVariableID { get; set; }
    public int lSamplePointID { get; set; }
    public int lSourceID { get; set; }
    /// <summary>
    /// dtDate and dtEndDate are non-nullable, so unset values read as DateTime.MinValue.
    /// </summary>
    public DateTime dtDate { get; set; }
    public string? sText { get; set; }
    public double? dValue { get; set; }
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
    /// The coordinates are plain doubles here, so 0 and a missing coordinate look the same.
    /// </summary>
    public double dLocationX { get; set; }
    public double dLocationY { get; set; }
    public double dLocationZ { get; set; }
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
    /// Nullable bool with three states: true, false and null.
    /// </summary>
    public bool? bThresholdBreach { get; set; }
    /// <summary>
    /// A nullable byte, so null and 0 are distinct values.
    /// </summary>
    public byte? lStatusID { get; set; }
    public int? lSampleRefID { get; set; }
    public int? lLabRefID { get; set; }
    /// <summary>
    /// Nullable long, so a row with no import link reads null.
    /// </summary>
    public long? lImportDataID { get; set; }
    public double? dMin { get; set; }
    public double? dMax { get; set; }
    public string? sVariableLongName { get; set; }
    public string? sSamplePointLongName { get; set; }
    public string? sUnit { get; set; }
    public string? sSourceName { get; set; }
    public string? sFileName { get; set; }
    public string? sSampleType { get; set; }
    public string? sUpdateUser { get; set; }
    public string? sOriginalText { get; set; }
    public string? sCultureName { get; set; }
    /// <summary>
    /// lSiteID and the four status bytes after it are non-nullable, so each defaults to 0; unlike
    /// lStatusID above, none of them can be null.
    /// </summary>
    public int lSiteID { get; set; }
    public byte lSiteStatusId { get; set; }
    public byte lSamplePointStatusId { get; set; }
    public byte lVariableStatusId { get; set; }
    public byte lSourceStatusId { get; set; }
}
