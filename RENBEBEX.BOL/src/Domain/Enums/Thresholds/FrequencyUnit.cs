/*
 * Threshold period units Hour to Year with None as 0, singular unlike the other FrequencyUnit
 * enums.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum FrequencyUnit
{
    None,
    Hour,
    Day,
    Week,
    Month,
    Year
}
