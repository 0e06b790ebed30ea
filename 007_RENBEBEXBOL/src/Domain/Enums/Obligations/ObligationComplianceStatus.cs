namespace RENBEBEX.BOL.Domain.Enums.Obligations;

/// <summary>
/// NotSet is -1, so a default zero reads as NonCompliant rather than unset.
/// </summary>
public enum ObligationComplianceStatus
{
    NotSet = -1,
    NonCompliant = 0,
    NonCompliantButNotSignificant = 1,
    Compliant = 2
}
