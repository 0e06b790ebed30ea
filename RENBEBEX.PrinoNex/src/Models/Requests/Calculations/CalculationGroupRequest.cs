/*
 * Describes one calculation group: its names, the sample point that receives its result, and the
 * sample points and sample point groups it covers.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationGroupRequest
{
	public int Id { get; set; }
	public string LongName { get; set; } = string.Empty;
	public string ShortName { get; set; } = string.Empty;
	public string? Comment { get; set; }
	public int ResultSamplePointId { get; set; }
	public ICollection<int> SamplePointIds { get; } = new List<int>();
	public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
	public IEnumerable<int> DocumentIds { get; } = new List<int>();
}
