/*
 * Output modes where Normal is 0 and Raw is 1.
 */
namespace RENBEBEX.PrinoNex.Models.Enums
{
    public enum MessageOuputType
    {
        Normal,
        Raw
    }
}
