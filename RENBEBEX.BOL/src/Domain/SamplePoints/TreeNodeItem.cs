/*
 * One tree entry with id, names, category and an optional X/Y location.
 */
namespace RENBEBEX.BOL.Domain.SamplePoints
{
	public class TreeNodeItem
	{
		public int Id { get; set; }

		public string? LongName { get; set; }

		public string? ShortName { get; set; }

		public string? CategoryName { get; set; }

		public double? LocX { get; set; }

		public double? LocY { get; set; }
	}
}
