/*
 * Three service update kinds, numbered 0 to 2: started, ended and killed.
 */
namespace RENBEBEX.MPService.Common.BOL
{
    public enum ServiceUpdateType
    {
        Started = 0,
        Ended = 1,
        Killed = 2
    }
}
