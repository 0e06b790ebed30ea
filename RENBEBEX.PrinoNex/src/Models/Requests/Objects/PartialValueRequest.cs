/*
 * Wraps one value, so a null wrapper can be told from a null Value.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Objects;

public class PartialValueRequest<TValue> {
	public TValue Value { get; set; }
}
