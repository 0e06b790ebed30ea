/*
 * Holds one row of a paged breach list. Unlike the calendar types, lImportance is a plain int, and
 * the names use sThresholdName and sLevelType. TotalRows is Nullable<long>, so it needs a null
 * check before use.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Data_ListBreachesPaged
{
    public long RowNum { get; set; }
    public long lDataID { get; set; }
    public string sThresholdLevelName { get; set; }
    public string sText { get; set; }
    public DateTime dtDate { get; set; }
    public int lImportance { get; set; }
    public int lThresholdID { get; set; }
    public string sThresholdName { get; set; }
    public string sLevelType { get; set; }
    public string sSite { get; set; }
    public string sSamplePoint { get; set; }
    public string sVariable { get; set; }
    public Nullable<long> TotalRows { get; set; }
}
