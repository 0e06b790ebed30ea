/*
 * Lists the members of one calculation suite by id, one list per kind of calculation, with each
 * list starting empty and open to Add but not to replacement.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationSuiteRequest
{
	public int Id { get; set; }
	public string? Name { get; set; }
	public string? Comment { get; set; }
	public int UpdateUserId { get; set; }
	public string? UpdateUsername { get; set; }
	public DateTime? UpdateDate { get; set; }
	public ICollection<int> GeneralCalculationIds { get; } = new List<int>();
	public ICollection<int> PredefinedCalculationIds { get; } = new List<int>();
	public ICollection<int> AggregateIds { get; } = new List<int>();
	public ICollection<int> CalculationGroupIds { get; } = new List<int>();
	public ICollection<int> TranslationIds { get; } = new List<int>();
}
