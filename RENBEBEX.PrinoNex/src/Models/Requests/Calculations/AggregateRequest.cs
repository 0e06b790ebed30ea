/*
 * Carries every setting of one aggregate in a single flat object: its identity and status, the
 * input variable and function, the sample points, groups, data sources and sample types it reads,
 * the target variable, data source and sample type it writes to, and the cycle and dates it runs
 * over.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class AggregateRequest
{
	public int Id { get; set; }
	public string? Name { get; set; }
	public bool IsActive { get; set; }
	public int? DecimalPlaces { get; set; }
	public string? Description { get; set; }
	public int UpdateUserId { get; set; }
	public string? UpdateUsername { get; set; }
	public DateTime? UpdateDate { get; set; }
	public Status Status { get; set; }

	public int? VariableId { get; set; }
	public int? Function { get; set; }
	public double? Value { get; set; }
	/// <summary>
	/// These id lists have no setter and start empty, so on a new instance they are never null and
	/// are filled with Add rather than replaced.
	/// </summary>
	public ICollection<int> CalculationGroupIds { get; } = new List<int>();
	public ICollection<int> SamplePointIds { get; } = new List<int>();
	public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
	public int? TargetVariableId { get; set; }
	public ICollection<int> DataSourceIds { get; } = new List<int>();
	public ICollection<int> SampleTypeIds { get; } = new List<int>();
	public int? TargetDataSourceId { get; set; }
	public int? TargetSampleTypeId { get; set; }
	public int? SaveOption { get; set; }
	public int? HistoryOption { get; set; }
	public int? FrequencyId { get; set; }
	public int? StartId { get; set; }
	public AggregateCycle? Cycle { get; set; }
	public byte? CycleFrom { get; set; }
	public byte? CycleTo { get; set; }
	public DateTime? CycleDateFrom { get; set; }
	public DateTime? CycleDateTo { get; set; }
	/// <summary>
	/// These flags sit beside DataSourceIds and SampleTypeIds, and nothing in this class clears a
	/// list when its flag is true.
	/// </summary>
	public bool IncludeAllDataSources { get; set; }
	public bool IncludeAllSampleTypes { get; set; }
	public IEnumerable<string> FilterStrings { get; set; } = new List<string>();
	public IEnumerable<int> DocumentIds { get; } = new List<int>();
}
