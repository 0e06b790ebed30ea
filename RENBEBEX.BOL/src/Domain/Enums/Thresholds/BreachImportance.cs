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
    None = 0,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Concern = 500,
    Do_Not_Use = 600,
    UpperLimit = 700
}
