/*
 * Places one calculation, identified by type and id, at the position given by Order; unlike
 * BatchCalculationResponse, type and id are not nullable here.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class CalculationOrderResponse
{
    public int            Order           { get; set; }
    public string         Name            { get; set; } = string.Empty;
    public CalculationType CalculationType { get; set; }
    public int            CalculationId   { get; set; }
}
