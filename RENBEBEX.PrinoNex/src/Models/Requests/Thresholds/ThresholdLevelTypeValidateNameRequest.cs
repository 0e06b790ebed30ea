/*
 * Pairs a level type name to validate with a level type ID.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

public class ThresholdLevelTypeValidateNameRequest
{
    public string? Name { get; set; }

    public int ThresholdLevelTypeId { get; set; }
}
