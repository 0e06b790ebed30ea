/*
 * Mirrors DataPointDataResponse field for field, but its Summary holds SamplePointSummaryResponse
 * statistics instead of single dated readings.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class SamplePointDataPointResponse
{
    public int? Id { get; set; }
    public CoordinateResponse? Position { get; set; }
    public string? Name { get; set; }
    public string? ShortName { get; set; }
    public int? GroupId { get; set; }
    public string? GroupName { get; set; }
    /// <summary>
    /// Get-only and initially empty, so fill it by adding items.
    /// </summary>
    public ICollection<SamplePointSummaryResponse> Summary { get; } = new List<SamplePointSummaryResponse>();
    public bool HasData { get; set; } = false;
}
