/*
 * Traffic-light colours; Red is 0, so default(StatusColour) is Red.
 */
namespace RENBEBEX.BOL.Domain.Enums.Infrastructure;

public enum StatusColour
{
    Red,
    Yellow,
    Green
}
