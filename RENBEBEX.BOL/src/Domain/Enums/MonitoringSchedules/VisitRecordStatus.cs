/*
 * Visit record statuses with implicit values 0–14; DueInProgress is 0 and so the default, while
 * Unknown is last at 14.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public enum VisitRecordStatus
{
    DueInProgress,
    Cancelled,
    Closed,
    Complete,
    FieldResultsOverdue,
    Partial,
    ResultsOverdue,
    SamplesOverdue,
    Scheduled,
    MissingResults,
    FieldResultsPending,
    LabResultsPending,
    SamplesPending,
    LabResultsOverdue,
    Unknown
}
