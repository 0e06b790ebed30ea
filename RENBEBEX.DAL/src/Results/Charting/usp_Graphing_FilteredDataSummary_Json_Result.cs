namespace RENBEBEX.DAL.Results.Charting;
#pragma warning disable CS1591
/// <summary>
/// Holds one summary series: an int SeriesID, optional name and colour, a DecimalPlaces count that
/// defaults to 0, and optional JSON text.
/// </summary>
public class usp_Graphing_FilteredDataSummary_Json_Result
{
    public int SeriesID { get; set; }
    public string? SeriesName { get; set; }
    public string? SeriesColour { get; set; }
    public int DecimalPlaces { get; set; }
    public string? JSONData { get; set; }
}
