/*
 * Which neighbouring value to take: previous, next, nearest, or always one side.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum InterpolationRule
{
    None,
    Previous,
    Next,
    Nearest,
    AlwaysPrevious,
    AlwaysNext
}
