/*
 * Async contract that checks a user's permission on an object by type and int id.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IObjectPermissionsAccessManager
{
    /// <summary>
    /// This overload takes an ObjectType and no PermissionType.
    /// </summary>
    Task<bool> CheckUserHasObjectPermissionAsync(ObjectType type, int objectId, UserPrincipalities userPrincipalities);

    /// <summary>
    /// This overload takes a GatewayObjectType and an explicit PermissionType mode.
    /// </summary>
    Task<bool> CheckUserHasObjectPermissionAsync(GatewayObjectType type, int objectId, UserPrincipalities userPrincipalities, PermissionType mode);
}
