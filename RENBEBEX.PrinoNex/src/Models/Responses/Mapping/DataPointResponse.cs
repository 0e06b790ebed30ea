/*
 * Same shape as DataPointDataResponse except Summary, which is a sequence of string lists handed
 * in through the primary constructor.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class DataPointResponse(IEnumerable<List<string>> summary)
{

    public int? Id { get; set; }
    public CoordinateResponse? Position { get; set; }
    public string? Name { get; set; }
    public string? ShortName { get; set; }
    public int? GroupId { get; set; }
    public string? GroupName { get; set; }
    /// <summary>
    /// The private setter means Summary only ever holds the constructor argument.
    /// </summary>
    public IEnumerable<List<string>> Summary { get; private set; } = summary;
    public bool HasData { get; set; }
}
