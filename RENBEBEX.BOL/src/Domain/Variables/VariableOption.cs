/*
 * One choice for a variable: stored option value and display name.
 */
namespace RENBEBEX.BOL.Domain.Variables
{
	public class VariableOption
	{
		public int Id { get; set; }

		public string? OptionValue { get; set; }

		public string? DisplayName { get; set; }
	}
}
