/*
 * How exceedances are counted: none, consecutive or multiple.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum ExceedanceMode
{
    None,
    Consecutive,
    Multiple
}
