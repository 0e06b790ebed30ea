/*
 * Pairs a name string with a level type id; the id reads 0 when omitted.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold;

public class ThresholdLevelTypeValidateNameRequest
{
    public string Name { get; set; }
    public int ThresholdLevelTypeId { get; set; }
}
