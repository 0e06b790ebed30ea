/*
 * Carries lower and upper bounds for one variable with an optional sample point id; either bound
 * can be null.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold;

public class SaveThresholdTableValueRequest
{
    public int? SamplePointId { get; set; }
    public int VariableId { get; set; }
    public double? Lower { get; set; }
    public double? Upper { get; set; }
}
