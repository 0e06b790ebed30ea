namespace RENBEBEX.BOL.Domain.Enums.Obligations;

/// <summary>
/// NotSet is -1, so a default zero reads as NonCompliant rather than unset.
/// </summary>
public enum ObligationComplianceStatus
{
    NotSet = -1,
    NonCompliant = 0,
    NonCompliantButNotSignificant = 1,
    Compliant = 2,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    FullyCompliant = 3,
    PartiallyCompliant = 4,
    Unknown = 5
}
