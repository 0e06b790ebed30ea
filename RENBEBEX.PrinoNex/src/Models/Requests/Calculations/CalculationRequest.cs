/*
 * Carries every setting of one calculation, of whichever kind CalcType names, in a single flat
 * object: the formula text, the result variable, sample point, data source and sample type, the
 * active period and cycle, the inputs it reads, the fields copied onto results, and the values of
 * custom parameters.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationRequest
{
	public int Id { get; set; }
	public string? Name { get; set; }
	public string? DisplayText { get; set; }
	public string? EncodedText { get; set; }
	public int? ResultVariableId { get; set; }
	public bool IsActive { get; set; }
	public DateTime? DateFrom { get; set; }
	public DateTime? DateTo { get; set; }
	/// <summary>
	/// Cycle, CycleFrom and CycleTo are bytes, so each can hold only 0 to 255, unlike the int ids
	/// around them.
	/// </summary>
	public byte? Cycle { get; set; }
	public byte? CycleFrom { get; set; }
	public byte? CycleTo { get; set; }
	public int? ResultDataSourceId { get; set; }
	public int? ResultSamplePointId { get; set; }
	public IEnumerable<int> DocumentIds { get; } = new List<int>();
	public string? Description { get; set; }
	public CalculationType CalcType { get; set; }
	public bool IsPreset { get; set; }
	public int? DecimalPlaces { get; set; }
	public double? DetectionLimit { get; set; }
	public bool AddPrefix { get; set; }
	public bool CustomAllSamplePoints { get; set; }
	public bool CustomAllVariables { get; set; }
	public int? CustomCalculationTypeId { get; set; }
	public Status Status { get; set; }
	public ICollection<int> VariableIds { get; } = new List<int>();
	public ICollection<int> VariableSuiteIds { get; } = new List<int>();
	public ICollection<int> DataSourceIds { get; } = new List<int>();
	public ICollection<int> SampleTypeIds { get; } = new List<int>();
	public int? ResultSampleTypeId { get; set; }
	/// <summary>
	/// KeyVariable is not nullable, so an unset value reaches consumers as 0 rather than null.
	/// </summary>
	public int KeyVariable { get; set; }
	public bool CustomAllSampleTypes { get; set; }
	public bool CustomAllSources { get; set; }
	/// <summary>
	/// NonNumericReplacement starts as an empty string rather than null, so it has a value even
	/// when NonNumericBehaviour leaves it unused.
	/// </summary>
	public NonNumericBehaviour NonNumericBehaviour { get; set; }
	public string NonNumericReplacement { get; set; } = string.Empty;
	public bool CopyAnalysisDate { get; set; }
	public bool CopyChanged { get; set; }
	public bool CopyComment { get; set; }
	public bool CopyCoordinates { get; set; }
	public bool CopyDataQualifier { get; set; }
	public bool CopyDetectionLimit { get; set; }
	public bool CopyLabRef { get; set; }
	public bool CopySampleRef { get; set; }
	public bool CopyTestMethod { get; set; }
	public bool CopyUncertainty { get; set; }
	public bool CopyUserDefinedFields { get; set; }
	public bool CopyUpdateUser { get; set; }
	/// <summary>
	/// Each parameter value is a full CalculationParameterValueRequest, so its own typed slots
	/// travel nested inside this request.
	/// </summary>
	public ICollection<CalculationParameterValueRequest> ParameterValues { get; } = new List<CalculationParameterValueRequest>();
	public ICollection<int> CalculationGroupIds { get; } = new List<int>();
	public ICollection<int> SamplePointIds { get; } = new List<int>();
	public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
}
