/*
 * Roles numbered 1–5, ReadOnly to Admin; no member has 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Security;

public enum MP5Role
{
    ReadOnly = 1,
    Basic = 2,
    Technician = 3,
    Manager = 4,
    Admin = 5
}
