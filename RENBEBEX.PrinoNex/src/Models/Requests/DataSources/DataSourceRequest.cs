/*
 * Holds the request models for data sources: the full save request with its aliases, documents,
 * families and user-defined values, a request to check a name, and a flat form with five numbered
 * psUdf fields.
 */
using RENBEBEX.PrinoNex.Models.Requests.Aliases;

namespace RENBEBEX.PrinoNex.Models.Requests.DataSources;

public class DataSourceRequest
{
	public int? Id { get; set; }
	public string? Name { get; set; }
	public int? ContactId { get; set; }
	public string? Description { get; set; }
	public string? Comment { get; set; }
	public bool? ShowInMpField { get; set; }
	public IEnumerable<int>? DocumentIds { get; set; }
	public IEnumerable<int>? DataSourceFamilies { get; set; }
	public IEnumerable<AliasRequest>? Aliases { get; set; }
	public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }
	public bool UpdateSelections { get; set; }
}

public class DataSourceValidateNameRequest
{
	/// <summary>
	/// The null-forgiving initialiser only silences the nullable warning, so Name is still null
	/// until a caller sets it.
	/// </summary>
	public string Name { get; set; } = null!;
	public int DataSourceId { get; set; }
}

public class OldDataSourceRequest
{
	public int? Id { get; set; }
	public string? psName { get; set; }
	public int? plContactId { get; set; }
	public string? psComment { get; set; }
	public string? psUdf1 { get; set; }
	public string? psUdf2 { get; set; }
	public string? psUdf3 { get; set; }
	public string? psUdf4 { get; set; }
	public string? psUdf5 { get; set; }
	public bool? pbShowInMPField { get; set; }
}
