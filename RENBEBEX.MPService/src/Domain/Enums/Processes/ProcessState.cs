/*
 * Where a process is in its lifecycle: idle, queued or running.
 */
namespace RENBEBEX.MPService.Domain.Enums.Processes;

public enum ProcessState
{
    Idle,
    Queued,
    Running
}
