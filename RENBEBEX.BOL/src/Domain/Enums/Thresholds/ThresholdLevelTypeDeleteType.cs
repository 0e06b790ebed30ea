/*
 * Which threshold object a level type delete targets: rule (0) or level (1).
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum ThresholdLevelTypeDeleteType
{
    ThresholdRule = 0,
    ThresholdLevel = 1
}
