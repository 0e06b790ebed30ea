/*
 * Carries every editable detail of one sample point: its names, site and order, two sets of
 * coordinates with projection and datum, its links to a contact, documents, thresholds,
 * calculations and groups, and its lithology, construction and fill logs, while
 * SamplePointValidateNameRequest checks a name within a site.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Aliases;

namespace RENBEBEX.PrinoNex.Models.Requests.SamplePoints;

public class SamplePointRequest
{
	public int Id { get; set; }
	public string? LongName { get; set; }
	public string? ShortName { get; set; }
	public int? SiteId { get; set; }
	public int? Order { get; set; }
	public double? MainLocX { get; set; }
	public double? MainLocY { get; set; }
	public double? MainLocZ { get; set; }
	public double? SecLocX { get; set; }
	public double? SecLocY { get; set; }
	public double? SecLocZ { get; set; }
	public int? SamplePointTypeId { get; set; }
	public string? Comment { get; set; }
	public int? ResultSamplePointId { get; set; }
	public int? ContactId { get; set; }
	public string? Projection { get; set; }
	public string? Datum { get; set; }
	public bool? IsKey { get; set; }
	public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }
	public IEnumerable<AliasRequest>? Aliases { get; set; }
	public IEnumerable<int>? DocumentIds { get; set; }
	public IEnumerable<SamplePointLogItemRequest>? Lithology { get; set; }
	public IEnumerable<ConstructionRequest>? Construction { get; set; }
	public IEnumerable<SamplePointLogItemRequest>? Fill { get; set; }
	/// <summary>
	/// ThresholdIds is declared nullable but has no setter and starts as an empty list, so it is
	/// never null on a new instance, and as an IEnumerable it cannot be added to without a cast.
	/// </summary>
	public IEnumerable<long>? ThresholdIds { get; } = new List<long>();
	/// <summary>
	/// The empty collection expressions create mutable lists, and each calculation link pairs an id
	/// with its CalculationType.
	/// </summary>
	public ICollection<KeyValuePair<int, CalculationType>> Calculations { get; } = [];
	public ICollection<int> CalculationGroupIds { get; } = [];
	public ICollection<int> SamplePointGroupIds { get; } = [];
	public bool UpdateSelections { get; set; }
	public string? FieldInstruction { get; set; }
}

public class SamplePointValidateNameRequest
{
	public string Name { get; set; } = null!;
	public int SiteId { get; set; }
	public int SamplePointId { get; set; }
}
