/*
 * Light variable row for lists: id, names, unit name, colour and physical min and max.
 */
namespace RENBEBEX.BOL.Domain.Variables
{
	public class VariableListItem
	{
		public int Id { get; set; }

		public string? LongName { get; set; }

		public string? ShortName { get; set; }

		public string? UnitName { get; set; }

		public string? Colour { get; set; }

		public double? PhysicalMin { get; set; }

		public double? PhysicalMax { get; set; }
	}
}
