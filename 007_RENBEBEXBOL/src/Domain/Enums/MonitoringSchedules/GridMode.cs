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
    ManageBySampleTemplates = 4

}
