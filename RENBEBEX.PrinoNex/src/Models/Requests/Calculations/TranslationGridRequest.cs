/*
 * Describes a translation grid: its source and target variables, the locations, data sources and
 * sample types it covers, the target it writes to, and which fields are copied onto results, while
 * TranslationGridDataRequest carries one source-to-target value pair.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class TranslationGridDataRequest
{
	public int Id { get; set; }
	/// <summary>
	/// Both values are strings that start empty, so a numeric pair travels as text.
	/// </summary>
	public string SourceValue { get; set; } = string.Empty;
	public string TargetValue { get; set; } = string.Empty;
}

public class TranslationGridRequest
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public int SourceVariableId { get; set; }
	public int TargetVariableId { get; set; }
	public ICollection<int> LocationIds { get; } = new List<int>();
	public int? TargetDataSourceId { get; set; }
	public int? TargetSampleTypeId { get; set; }
	public ICollection<int> DataSourceIds { get; } = new List<int>();
	public ICollection<int> SampleTypeIds { get; } = new List<int>();
	public TranslationGridNumericMatchingOption NumericMatchingOption { get; set; }
	public LocationObjectType ObjectType { get; set; }
	/// <summary>
	/// AllDataSources and AllSampleTypes stand beside the id lists above, and nothing in this class
	/// clears a list when its flag is set.
	/// </summary>
	public bool AllDataSources { get; set; }
	public bool AllSampleTypes { get; set; }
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
}
