/*
 * Wraps data-point rows in a get-only list that starts empty, so callers add rows rather than
 * replace the list.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class DataPointDataDetailsResponse
{
    public ICollection<DataPointDataResponse> Points { get; } = new List<DataPointDataResponse>();
}
