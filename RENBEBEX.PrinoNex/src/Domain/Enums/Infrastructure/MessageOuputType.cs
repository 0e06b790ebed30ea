/*
 * Lists two ways a message's output can be marked: normal or raw.
 */
namespace RENBEBEX.PrinoNex.Domain.Enums.Infrastructure
{   
    public enum MessageOuputType
    {
        Normal,
        Raw
    }
}
