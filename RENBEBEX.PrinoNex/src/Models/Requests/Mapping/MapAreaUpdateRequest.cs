/*
 * MapAreaUpdateRequest makes every field nullable, so a request can carry only the changes it
 * needs, and NameValidationRequest pairs a name with the id it is checked against.
 */
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Requests.Mapping;

public class MapAreaUpdateRequest
{
	public string? Name { get; set; }
	public List<UdfValueRequest>? UserDefinedFields { get; set; }
	public int? UserDefinedFieldGroupId { get; set; }
	public bool? Visibility { get; set; }
	public int? SamplePointId { get; set; }
	public bool? SamplePointSelected { get; set; }
}

public class NameValidationRequest
{
	public int Id { get; set; }
	public string? Name { get; set; }
}
