namespace RENBEBEX.DAL.SprocResults;

/// <summary>
/// The three IDs are Nullable&lt;int&gt;, and every level value, including both limits and the
/// importance, is a string. Comparing limits numerically therefore needs a parse first.
/// </summary>
public class usp_Visit_thresholds_Result
{
    public Nullable<int> lSamplePointID { get; set; }
    public Nullable<int> lVariableID { get; set; }
    public Nullable<int> lSourceID { get; set; }
    public string Level_Lower_Limit { get; set; }
    public string Level_Upper_Limit { get; set; }
    public string LevelName { get; set; }
    public string LevelAction { get; set; }
    public string LevelComment { get; set; }
    public string LevelType { get; set; }
    public string LevelImportance { get; set; }
    public string Threshold_Name { get; set; }
}
