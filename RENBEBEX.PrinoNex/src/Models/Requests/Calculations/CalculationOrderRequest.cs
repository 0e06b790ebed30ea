/*
 * Places one calculation, identified by its type and id taken together, at the position given by
 * Order.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationOrderRequest
{
	public string Name { get; set; } = string.Empty;
	public int Order { get; set; }
	public CalculationType CalculationType { get; set; }
	public int CalculationId { get; set; }
}
