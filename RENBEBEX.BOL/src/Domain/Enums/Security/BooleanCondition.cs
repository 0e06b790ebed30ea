namespace RENBEBEX.BOL.Domain.Enums.Security;

/// <summary>
/// Action to be performed between two string values
/// </summary>
public enum BooleanCondition
{
    /// <summary>
    /// Adjacent values should be added together (with an 'and' condition)
    /// </summary>
    And,
    /// <summary>
    /// Adjacent values might be added together, but only one value is required to be true
    /// </summary>
    Or,
    // The names the web app (005) writes the same two conditions under; Any means one value is enough (Or).
    AND = And,
    OR = Or,
    Any = Or,
    ANY = Or
}
