/*
 * Horizontal text alignment, with implicit values Left 0, Centre 1, Right 2.
 */
namespace RENBEBEX.BOL.Domain.Enums.Formatting;

public enum TextAlignment
{
    Left,
    Centre,
    Right
}
