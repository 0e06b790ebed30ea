/*
 * Sends a new order for a set of calculations in one request.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationReorderRequest
{
	public IEnumerable<CalculationOrderRequest> Calculations { get; set; } = new List<CalculationOrderRequest>();
}
