namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class ValidateCalculationRequest
{
	/// <summary>
	/// Defaults to empty, so validation never gets a null formula.
	/// </summary>
	public string Calculation { get; set; } = string.Empty;
}
