/*
 * Links an id to a sample point and a SourceIds string that starts empty.
 */
using System;

namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationVariableTag
{
    public int Id { get; set; }
    public int SamplePointId { get; set; }
    public string SourceIds { get; set; } = String.Empty;
}
