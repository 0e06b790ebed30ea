/*
 * Wraps sample-point rows in a get-only list that starts empty.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class SamplePointDataDetailsResponse
{
    public ICollection<SamplePointDataPointResponse> Points { get; } = new List<SamplePointDataPointResponse>();
}
