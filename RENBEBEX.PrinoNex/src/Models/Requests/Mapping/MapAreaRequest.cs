/*
 * Describes one map area within a selection: its name, its shape as a coordinate string, its
 * display settings, an optional linked sample point, and its user-defined field values.
 */
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Requests.Mapping;

public class MapAreaRequest
{
	public int Id { get; set; }
	public string? Name { get; set; }
	public string? Colour { get; set; }
	public int SelectionId { get; set; }
	public string? Coordinates { get; set; }
	public string? Type { get; set; }
	public bool Visible { get; set; }
	public double Opacity { get; set; }
	public bool FillArea { get; set; }
	public int? SamplePointId { get; set; }
	public List<UdfValueRequest>? UserDefinedFields { get; set; }
	public int? UserDefinedFieldGroupId { get; set; }
}
