/*
 * One table value: optional lower and upper bounds for a variable, with an optional sample point.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

public class SaveThresholdTableValueRequest
{
    public int? SamplePointId { get; set; }

    public int VariableId { get; set; }

    public double? Lower { get; set; }

    public double? Upper { get; set; }

}
