/*
 * Adds, updates, removes and lists aliases for any object, keyed by object type and id, and checks
 * proposed aliases for conflicts. Writes take the acting user's principalities.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Aliases;

public interface IAliasManager
{
    Task<int> AddAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities);
    Task<IEnumerable<AliasConflict>> CheckForConflictsAsync(AliasCheck aliasCheck);
    /// <summary>
    /// objectId is nullable here, unlike in the write calls.
    /// </summary>
    Task<IEnumerable<Alias>> GetForObjectAsync(ObjectType objectType, int? objectId);
    Task RemoveAsync(int Id, UserPrincipalities userPrincipalities);
    Task<int> UpdateAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities);
    /// <summary>
    /// This overload takes a whole list of aliases and returns nothing, unlike the single-alias
    /// form above, which returns an int.
    /// </summary>
    Task UpdateAsync(ObjectType objectType, int objectId, IEnumerable<Alias> newAliases, UserPrincipalities userPrincipalities);
}
