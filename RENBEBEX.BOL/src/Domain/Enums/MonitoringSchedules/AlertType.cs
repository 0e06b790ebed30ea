namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

/// <summary>
/// Declared out of order, but values are explicit, so sorting by value gives None, Reminder,
/// MissingSamples and on.
/// </summary>
public enum AlertType
{
    MissingResults = 3,
    MissingSamples = 2,
    None = 0,
    Reminder = 1,
    SamplingComplete = 5,
    StatusReport = 4,
    FieldReport = 6,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    DataStatusReport = 7,
    FieldStatusReport = 8,
    MissedQuantity = 9,
    NoData = 10,
    NonConformingResult = 11,
    QCDataReport = 12,
    MissingResult = 13,
    MissingSample = 14
}
