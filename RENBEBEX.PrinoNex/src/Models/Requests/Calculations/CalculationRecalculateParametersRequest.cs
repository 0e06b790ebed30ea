/*
 * Names the calculations of each kind and the sample points to recalculate over the period from
 * DateFrom to DateTo, and unset dates stay at DateTime.MinValue.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationRecalculateParametersRequest
{
	public ICollection<int> PredefinedCalculationIds { get; } = new List<int>();
	public ICollection<int> GeneralCalculationIds { get; } = new List<int>();
	public ICollection<int> AggregateIds { get; } = new List<int>();
	public ICollection<int> TranslationIds { get; } = new List<int>();
	public ICollection<int> SamplePointIds { get; } = new List<int>();
	public DateTime DateFrom { get; set; }
	public DateTime DateTo { get; set; }
}
