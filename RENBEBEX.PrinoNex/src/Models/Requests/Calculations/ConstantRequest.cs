/*
 * Carries one named numeric constant, with Name starting as an empty string.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class ConstantRequest
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public double Value { get; set; }
	public string? Comment { get; set; }
}
