namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

/// <summary>
/// The groups of visit record properties that are handled together (see RENBEBEXPropertyAttribute).
/// </summary>
public enum PropertyGroups
{
    Basic = 0,
    AnalysisDelay = 1,
    FieldReport = 2,
    Import = 3,
    LoadDefinitions = 4,
    SampleTypes = 5,
    ScheduleEmails = 6,
    SamplingCompleteEmail = 7,
    VisitReminder = 8,
}
