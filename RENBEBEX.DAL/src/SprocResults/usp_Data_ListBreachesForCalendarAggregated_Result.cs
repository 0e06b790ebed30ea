/*
 * Holds one date and threshold, with an int Count and a nullable lImportance.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Data_ListBreachesForCalendarAggregated_Result
{
    public DateTime dtDate { get; set; }
    public Nullable<int> lImportance { get; set; }
    public string ThresholdName { get; set; }
    public int lThresholdId { get; set; }
    public int Count { get; set; }
}
