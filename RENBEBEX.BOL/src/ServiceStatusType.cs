/*
 * Three service states, numbered 0 to 2: within interval, within timeout and killed.
 */
namespace RENBEBEX.BOL
{
    public enum ServiceStatusType
    {
        WithinInterval = 0,
        WithinTimeout = 1,
        Killed = 2
    }
}
