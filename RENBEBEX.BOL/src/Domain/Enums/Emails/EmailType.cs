/*
 * Email sources, explicit 0–4, with Unknown last at 5.
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum EmailType
{
    MonitoringSchedule = 0,
    CompletenessChecker = 1,
    RemovedOrReplacedVisitOrSummary = 2,
    ScheduledTask = 3,
    EmailAlert = 4,
    Unknown = 5
}
