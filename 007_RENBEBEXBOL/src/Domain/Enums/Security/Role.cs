namespace RENBEBEX.BOL.Domain.Enums.Security;

/// <summary>
/// Numbers start at 1, and Supervisor is 5 rather than between Admin and Manager, so values do not
/// rank roles.
/// </summary>
public enum Role
{
    Admin = 1,
    Manager = 2,
    StandardUser = 3,
    ReadOnlyUser = 4,
    Supervisor = 5,
    // The names the current repositories (004/011) use; stored values unknown, numbered after the existing ones.
    IXNEDEXGlobalAdministrator = 6
}
