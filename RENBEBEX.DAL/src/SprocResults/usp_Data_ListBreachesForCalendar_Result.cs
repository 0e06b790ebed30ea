/*
 * Has the same breach values as usp_Data_GetBreachDetailsResult minus the site, sample point and
 * variable strings, and adds the int lThresholdId.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Data_ListBreachesForCalendar_Result
{
    public long lDataID { get; set; }
    public string sThresholdLevelName { get; set; }
    public string sText { get; set; }
    public DateTime dtDate { get; set; }
    public Nullable<int> lImportance { get; set; }
    public string Threshold_Name { get; set; }
    public string Level_Type { get; set; }
    public int lThresholdId { get; set; }
}
