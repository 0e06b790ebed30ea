/*
 * Describes one factor by name and the locations, of one LocationObjectType, that it applies to.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class FactorRequest
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public string? Comment { get; set; }
	public LocationObjectType ObjectType { get; set; }
	public ICollection<int> LocationIds { get; } = new List<int>();
}
