/*
 * Holds one sample point and variable pair with optional names, min and max values, colour, split
 * object name and JSON text. Only the two ids are non-nullable, so they default to 0 while every
 * other member may be null.
 */
namespace RENBEBEX.DAL.Results.Charting;
#pragma warning disable CS1591
public class usp_Graphing_FilteredDataPoints_Json_Result
{
    public int lSamplePointID { get; set; }
    public int lVariableID { get; set; }
    public string? VariableName { get; set; }
    public string? SamplePointName { get; set; }
    public double? MinValue { get; set; }
    public double? MaxValue { get; set; }
    public string? VariableColour { get; set; }
    public string? JSONData { get; set; }
    public string? SplitObjectName { get; set; }
}
