/*
 * Kinds of background process the service runs, with None as the default.
 */
namespace RENBEBEX.MPService.Domain.Enums.Processes;

public enum ProcessType
{
    None,
    Calculator,
    Validator,
    TaskScheduler,
    MonitoringScheduler,
    EmailProcessor,
    Logging
}
