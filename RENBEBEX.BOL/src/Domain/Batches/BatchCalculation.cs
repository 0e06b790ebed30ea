/*
 * Reports a calculation by name, optional type and id, with its current and original counts.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Domain.Batches;

public class BatchCalculation
{
    public string Name { get; set; } = string.Empty;

    public CalculationType? CalculationType { get; set; }

    public int? CalculationId { get; set; }
    
    public int CurrentCount { get; set; }
    
    public int OriginalCount { get; set; }
}
