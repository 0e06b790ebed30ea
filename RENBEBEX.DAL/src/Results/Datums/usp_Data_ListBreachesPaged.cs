namespace RENBEBEX.DAL.Results.Datums;
#pragma warning disable CS1591
/// <summary>
/// Holds one breach row in a paged list, with RowNum and a nullable TotalRows carried on each row
/// next to the breach fields.
/// </summary>
public class usp_Data_ListBreachesPaged
{
    public long RowNum { get; set; }
    public long lDataID { get; set; }
    public string? sThresholdLevelName { get; set; }
    public string? sText { get; set; }
    public DateTime dtDate { get; set; }
    /// <summary>
    /// Non-nullable here, unlike the int? importance in the calendar results, so a missing
    /// importance reads as 0.
    /// </summary>
    public int lImportance { get; set; }
    public int lThresholdID { get; set; }
    public string? sThresholdName { get; set; }
    public string? sLevelType { get; set; }
    public string? sSite { get; set; }
    public string? sSamplePoint { get; set; }
    public string? sVariable { get; set; }
    public long? TotalRows { get; set; }
}
