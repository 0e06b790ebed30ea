namespace RENBEBEX.DAL.Results.Charting;
#pragma warning disable CS1591
/// <summary>
/// Holds one filtered data row in which every member is nullable, so any value the row lacks reads
/// as null. Apart from lDataID, each int id is followed by a matching name or text member.
/// </summary>
public class usp_Graphing_FilteredDataPoints_Result
{
    public long? lDataID { get; set; }
    public DateTime? dtDate { get; set; }
    public string? sTag { get; set; }
    /// <summary>
    /// Both dValue and sText are nullable, so a row may carry a number, text, both or neither.
    /// </summary>
    public double? dValue { get; set; }
    public string? sText { get; set; }
    public int? lVariableID { get; set; }
    public string? VariableName { get; set; }
    public int? lSamplePointID { get; set; }
    public string? SamplePointName { get; set; }
    public int? lSiteID { get; set; }
    public string? SiteName { get; set; }
    public int? lSourceID { get; set; }
    public string? SourceName { get; set; }
    public int? lLabRefID { get; set; }
    public string? sLabRef { get; set; }
    public int? lSampleRefID { get; set; }
    public string? sSampleRef { get; set; }
    public int? lSampleTypeID { get; set; }
    public string? sSampleType { get; set; }
    public string? sComment { get; set; }

    /// <summary>
    /// Both counters are nullable longs carried on each row rather than in a separate total object,
    /// so a caller must read them from a row and check for null.
    /// </summary>
    public long? rowNum { get; set; }
    public long? TotalRows { get; set; }
}
