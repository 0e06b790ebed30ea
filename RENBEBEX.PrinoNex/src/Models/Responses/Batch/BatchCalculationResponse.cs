/*
 * Describes one calculation by name, optional type and id, and current and original counts; type
 * and id stay null when unset.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Responses.Batch;

public class BatchCalculationResponse
{
    public string Name { get; set; } = string.Empty;
    public CalculationType? CalculationType { get; set; }
    public int? CalculationId { get; set; }
    public int CurrentCount { get; set; }
    public int OriginalCount { get; set; }
}
