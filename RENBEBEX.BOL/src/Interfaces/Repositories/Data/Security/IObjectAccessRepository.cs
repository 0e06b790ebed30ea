/*
 * Stores lists of selected object ids per principality and object type, and answers permission
 * checks for a user on one object. Principalities are addressed by a Principality value plus a
 * string id, while GetPrincipalityObjectIdsAsync returns such ids as Guids.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Security;

public interface IObjectAccessRepository
{
    /// <summary>
    /// Groups the selected ids by ObjectType in a dictionary.
    /// </summary>
    Task<IDictionary<RENBEBEX.BOL.Domain.Enums.Objects.ObjectType, IEnumerable<int>>> GetSelectedObjectsAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality principality, string principalityObjectId);

    Task SaveAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality principality, string principalityObjectId, RENBEBEX.BOL.Domain.Enums.Objects.ObjectType objectType, IEnumerable<int> objectIds, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task DeleteAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality principality, string principalityObjectId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    /// <summary>
    /// Checks one object by type and id against the user's principalities and returns a bool.
    /// </summary>
    Task<bool> CheckPermissionAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, RENBEBEX.BOL.Domain.Enums.Objects.ObjectType objectType, int objectId);

    Task<bool> CheckObjectAccessRestrictedAsync(RENBEBEX.BOL.Domain.Enums.Objects.ObjectType objectType);

    Task<IEnumerable<Guid>> GetPrincipalityObjectIdsAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality principality);
}
