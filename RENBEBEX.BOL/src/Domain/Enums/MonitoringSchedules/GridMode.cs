namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

/// <summary>
/// None is zero, so no grid mode is set by default.
/// </summary>
public enum GridMode
{
    None = 0,
    ManageByVariables = 1,
    ManageBySuites = 2,
    ManageBySuitesAndVariables = 3,
    ManageBySampleTemplates = 4,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Variables = ManageByVariables,
    Suites = ManageBySuites,
    SuitesAndVariables = ManageBySuitesAndVariables,
    SampleTemplates = ManageBySampleTemplates,
    Simple = 5,
    FullImport = 6,
    SchedulePerVisit = 7,
    NotHierarchical = 8,
    HierarchicalUsingTestCosts = 9,
    HierarchicalUsingManualVariables = 10,
    HierarchicalForCustomBulkOnly = 11,
    // The names VisitRecordRepository saves the visit's management flags under (the inverse of the read maps).
    Variable = ManageBySuites,
    VariableUser = ManageBySuitesAndVariables,
    InvariableUser = ManageBySampleTemplates,
    Sample = 15,
    Gauging = 16,
    ExcludeFromSuites = 17,
    IncludeFromSuites = 18

}
