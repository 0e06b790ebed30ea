namespace RENBEBEX.DAL.Results.Datums;
#pragma warning disable CS1591
/// <summary>
/// Holds one calendar group: a date, an optional importance, an optional threshold name, a required
/// threshold id and an int Count.
/// </summary>
public class usp_Data_ListBreachesForCalendarAggregated_Result
{
    public DateTime dtDate { get; set; }
    public int? lImportance { get; set; }
    public string? ThresholdName { get; set; }
    public int lThresholdId { get; set; }
    public int Count { get; set; }
}
