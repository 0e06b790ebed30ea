/*
 * Reads and changes which object types are activated for a principality, which is identified by a
 * Principality value and a string object id. It also checks whether object access is enabled for a
 * user and one object type.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Security;

public interface IObjectAccessActivationRepository
{
    Task<IEnumerable<RENBEBEX.BOL.Domain.Enums.Objects.ObjectType>> GetActivatedObjectTypesAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality principality, string principalityObjectId);

    /// <summary>
    /// Takes the full set of object types in one call, while ActivateObjectTypeAsync takes a single
    /// type.
    /// </summary>
    Task UpdateActivatedObjectTypesAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality principality, string principalityObjectId, IEnumerable<RENBEBEX.BOL.Domain.Enums.Objects.ObjectType> objectTypes, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task ActivateObjectTypeAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality principality, string principalityObjectId, RENBEBEX.BOL.Domain.Enums.Objects.ObjectType objectType, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<bool> CheckObjectAccessEnabledForUserAndObjectTypeAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, RENBEBEX.BOL.Domain.Enums.Objects.ObjectType objectType);
}
