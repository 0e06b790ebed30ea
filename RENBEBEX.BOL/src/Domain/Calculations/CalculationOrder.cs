/*
 * Places one calculation, given by id, name and type, at an integer position in an order.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationOrder
{
    public string Name { get; set; } = string.Empty;
    public int Order { get; set; }
    public CalculationType CalculationType { get; set; }
    public int CalculationId { get; set; }
}
