/*
 * Outcome of a single process run, with Success as the default.
 */
namespace RENBEBEX.MPService.Domain.Enums.Processes;

public enum RunResult
{
    Success,
    TimedOut,
    Errored,
    Cancelled
}
