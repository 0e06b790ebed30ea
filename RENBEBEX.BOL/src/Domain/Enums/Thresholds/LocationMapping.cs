/*
 * Location mapping modes: Off 0, Single 1, FullyMapped 2.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum LocationMapping
{
    Off = 0,
    Single = 1,
    FullyMapped = 2
}
