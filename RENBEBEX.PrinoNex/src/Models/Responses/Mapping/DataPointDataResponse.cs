/*
 * Describes one map data point: an optional id, position, long and short names and group, plus
 * per-variable summary rows.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class DataPointDataResponse
{
    public int? Id { get; set; }
    public CoordinateResponse? Position { get; set; }
    public string? Name { get; set; }
    public string? ShortName { get; set; }
    public int? GroupId { get; set; }
    public string? GroupName { get; set; }
    /// <summary>
    /// Summary is get-only and starts empty; HasData is set separately and stays false unless a
    /// producer sets it.
    /// </summary>
    public ICollection<DataPointSummaryResponse> Summary { get; } = new List<DataPointSummaryResponse>();
    public bool HasData { get; set; } = false;
}
