/*
 * Async contract to save an ObjectAccess or delete one, with the acting user's principalities
 * passed on each call.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IObjectAccessManager
{
    Task SaveAsync(ObjectAccess objectAccess, UserPrincipalities userPrincipalities);

    /// <summary>
    /// The target is identified by a Principality plus a string object id, not an int.
    /// </summary>
    Task DeleteAsync(Principality principality, string principalityObjectId,
                     UserPrincipalities userPrincipalities);
}
