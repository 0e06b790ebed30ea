/*
 * Describes a data source family and its member data sources, where a null DataSources differs
 * from an empty one.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.DataSources;

public class DataSourceFamilyRequest
{
	public int Id { get; set; }
	public string? LongName { get; set; }
	public string? ShortName { get; set; }
	public string? Comment { get; set; }
	public IEnumerable<int>? DataSources { get; set; }
	public bool UpdateSelections { get; set; }
}
