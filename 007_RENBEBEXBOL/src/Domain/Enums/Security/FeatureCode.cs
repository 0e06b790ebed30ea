namespace RENBEBEX.BOL.Domain.Enums.Security;

/// <summary>
/// None is zero, so a default means no feature.
/// </summary>
public enum FeatureCode
{
    None = 0,
    Dashboard = 1,
    Graphing = 2,
    MappingTab = 3,
    ManualDataEntry = 4,
    MPField = 5,
    FileImport = 6,
    ImportLog = 7,
    Obligations = 8,
    Calendar = 9,
    ActionCentre = 10,
    EmailProcessor = 11,
    Compliance = 12,
    MonitoringSchedules = 13,
    Importers = 14,
    /// <summary>
    /// Values are explicit and stored; new features take the next number, 23.
    /// </summary>
    Policies = 15,
    ObjectManagement = 16,
    ContactsAndAlerts = 17,
    ScheduledTasks = 18,
    Reports = 19,
    Exports = 20,
    DocumentManager = 21,
    Calculations = 22
}
