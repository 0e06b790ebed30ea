namespace RENBEBEX.DAL.Results.Datums;
#pragma warning disable CS1591
/// <summary>
/// Holds one breach with a long data id, level and threshold names, text, date, optional
/// importance, level type and a required threshold id.
/// </summary>
public class usp_Data_ListBreachesForCalendar_Result
{
    public long lDataID { get; set; }
    public string? sThresholdLevelName { get; set; }
    public string? sText { get; set; }
    public DateTime dtDate { get; set; }
    public int? lImportance { get; set; }
    public string? Threshold_Name { get; set; }
    public string? Level_Type { get; set; }
    public int lThresholdId { get; set; }
}
