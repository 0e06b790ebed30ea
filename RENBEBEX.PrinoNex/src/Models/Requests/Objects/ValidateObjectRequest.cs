/*
 * Carries only the name of an object to validate.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Objects;

public class ValidateObjectRequest {
	public string Name { get; set; }
}
