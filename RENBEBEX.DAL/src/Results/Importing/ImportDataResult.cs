/*
 * Holds one full import row. Most fields come in pairs, a string and a nullable typed or id
 * counterpart, such as sVariable with lVariableId or sLocationX with dLocationX. Nine non-nullable
 * status integers close the row, next to bDuplicate and the nullable flags bAutoValidation and
 * bChanged.
 */
using System;

namespace RENBEBEX.DAL.Results.Importing;

public class ImportDataResult
{
    public long lImportDataId { get; set; }
    public int lBatchId { get; set; }
    /// <summary>
    /// Each name string is followed by a nullable id, so a row can carry a name that has no id
    /// assigned.
    /// </summary>
    public string? sVariable { get; set; }
    public int? lVariableId { get; set; }
    public string? sSite { get; set; }
    public int? lSiteId { get; set; }
    public string? sSamplePoint { get; set; }
    public int? lSamplePointId { get; set; }
    public string? sSource { get; set; }
    public int? lSourceId { get; set; }
    /// <summary>
    /// dtDate is nullable while sDate and sTime are plain strings, so a row can hold date text
    /// without holding a DateTime.
    /// </summary>
    public DateTime? dtDate { get; set; }
    public string sDate { get; set; }
    public string sTime { get; set; }
    /// <summary>
    /// sOriginalText is kept apart from sText, and the nullable dValue can be null even when text
    /// is present.
    /// </summary>
    public string sOriginalText { get; set; }
    public string? sCultureName { get; set; }
    public string? sText { get; set; }
    public double? dValue { get; set; }
    public string sTag { get; set; }
    public string? sComment { get; set; }
    public string? sSampleType { get; set; }
    public int? lSampleTypeId { get; set; }
    /// <summary>
    /// The end date follows the same pattern as dtDate: a nullable dtEndDate plus the sEndDate and
    /// sEndTime strings.
    /// </summary>
    public DateTime? dtEndDate { get; set; }
    public string sEndDate { get; set; }
    public string sEndTime { get; set; }
    /// <summary>
    /// Each coordinate is stored twice, once as a nullable string and once as a nullable double.
    /// </summary>
    public string? sLocationX { get; set; }
    public double? dLocationX { get; set; }
    public string? sLocationY { get; set; }
    public double? dLocationY { get; set; }
    public string? sLocationZ { get; set; }
    public double? dLocationZ { get; set; }
    public string? sSampleRef { get; set; }
    public int? lSampleRefId { get; set; }
    public string? sLabRef { get; set; }
    public int? lLabRefId { get; set; }
    public string? sUnit { get; set; }
    public int? lUnitId { get; set; }
    public bool? bAutoValidation { get; set; }
    public DateTime? dtAnalysis { get; set; }
    public string? sAnalysis { get; set; }
    /// <summary>
    /// The detection limit and the uncertainty likewise pair a nullable double with a nullable
    /// string.
    /// </summary>
    public double? dDetectionLimit { get; set; }
    public string? sDetectionLimit { get; set; }
    public string? sTestMethod { get; set; }
    public double? dUncertainty { get; set; }
    public string? sUncertainty { get; set; }
    public string? sDataQualifier { get; set; }
    public string? sUDF1 { get; set; }
    public string? sUDF2 { get; set; }
    public string? sUDF3 { get; set; }
    public string? sUDF4 { get; set; }
    public string? sUDF5 { get; set; }
    public bool bDuplicate { get; set; }
    public string? sHyperlink { get; set; }
    public bool? bChanged { get; set; }
    /// <summary>
    /// As in ImportDataListResult, nine non-nullable status integers follow, and each is zero when
    /// unassigned.
    /// </summary>
    public int lVariableStatus { get; set; }
    public int lSamplePointStatus { get; set; }
    public int lSiteStatus { get; set; }
    public int lDataSourceStatus { get; set; }
    public int lSampleTypeStatus { get; set; }
    public int lSampleReferenceStatus { get; set; }
    public int lLabReferenceStatus { get; set; }
    public int lDateStatus { get; set; }
    public int lValueStatus { get; set; }

}
