/*
 * Pairs an obligation condition id with an Order value.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations;

public class ReorderObligationConditionRequest {
	public int Id { get; set; }
	public int Order { get; set; }
}
