/*
 * Describes one map area: owner and selection ids, name, type, display settings, and its shape
 * held as a single coordinates string.
 */
namespace RENBEBEX.BOL.Domain.Mapping;

public class MapArea
{
	public int Id { get; set; }

	public int OwnerId { get; set; }

	public int SelectionId { get; set; }

	public string? Name { get; set; }

	public string? Type { get; set; }

	public string? Colour { get; set; }

	public string? Coordinates { get; set; }

	public bool Visible { get; set; }

	public double Opacity { get; set; }

	public bool FillArea { get; set; }

	/// <summary>
	/// Both links are nullable, so an area can have neither.
	/// </summary>
	public int? UserDefinedFieldGroupId { get; set; }

	public int? SamplePointId { get; set; }
}
