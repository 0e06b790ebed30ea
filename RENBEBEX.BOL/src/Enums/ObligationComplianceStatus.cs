/*
 * Compliance of an obligation, where -1 means the value has not been set.
 */
namespace RENBEBEX.BOL.Enums
{
    public enum ObligationComplianceStatus
    {
        NotSet = -1,
        NonCompliant = 0,
        NonCompliantButNotSignificant = 1,
        Compliant = 2
    }
}
