namespace RENBEBEX.DAL.Results.Charting;
#pragma warning disable CS1591
/// <summary>
/// Carries the same nine members, with the same types, as
/// usp_Graphing_FilteredDataPoints_Json_Result, but lists JSONData before VariableColour. The two
/// ids default to 0 and every other member may be null.
/// </summary>
public class usp_Graphing_FilteredDataPoints_Summary_Json_Result
{
    public int lSamplePointID { get; set; }
    public int lVariableID { get; set; }
    public string? VariableName { get; set; }
    public string? SamplePointName { get; set; }
    public double? MinValue { get; set; }
    public double? MaxValue { get; set; }
    public string? JSONData { get; set; }
    public string? VariableColour { get; set; }
    public string? SplitObjectName { get; set; }
}
