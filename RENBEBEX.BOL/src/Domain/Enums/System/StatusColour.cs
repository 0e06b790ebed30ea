/*
 * Traffic-light colours for a status, numbered from 0 for red to 2 for green.
 */
namespace RENBEBEX.BOL.Domain.Enums.System
{
    public enum StatusColour
    {
        Red = 0,
        Yellow = 1,
        Green = 2,
    }
}
