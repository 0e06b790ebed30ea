/*
 * Numbers permission levels from Admin at 1 to ReadOnly at 4; no member has the value zero.
 */
namespace RENBEBEX.BOL.Enums
{
    public enum Permissions
    {
        Admin = 1,
        Manager = 2,
        Standard = 3,
        ReadOnly = 4
    }
}
