/*
 * Carries only the name of an obligation condition type.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations;

public class ObligationConditionTypeRequest {
	public string Name { get; set; }
}
