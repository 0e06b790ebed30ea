namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

/// <summary>
/// Declared from highest to lowest, but values are explicit, so sorting gives None, InternalBreach,
/// Warning, Breach, HighPriorityBreach.
/// </summary>
public enum BreachImportance 
{
    HighPriorityBreach = 400,
    Breach = 300,

    Warning = 200, 
    InternalBreach = 100,  
    None = 0
}
