/*
 * lImportance is the only nullable value-type member. Threshold_Name and Level_Type keep their
 * underscores, so any name-based mapping must use those exact names.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Data_GetBreachDetailsResult
{
    public long lDataID { get; set; }
    public string sThresholdLevelName { get; set; }
    public string sText { get; set; }
    public DateTime dtDate { get; set; }
    public Nullable<int> lImportance { get; set; }
    public string sSite { get; set; }
    public string sSamplePoint { get; set; }
    public string Threshold_Name { get; set; }
    public string Level_Type { get; set; }
    public string sVariable { get; set; }
}
