/*
 * Declares asynchronous alias storage keyed by object type and object id. It covers listing,
 * adding, updating and removing aliases, conflict checks and header listing. Every write takes
 * UserPrincipalities.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases
{
    public interface IAliasRepository
    {
        /// <summary>
        /// objectId is nullable for this lookup, unlike in every add and update signature here.
        /// </summary>
        Task<IEnumerable<Alias>> GetByObjectIdAsync(ObjectType objectType, int? objectId);

        Task<int> AddAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities);

        Task<int> AddAsync(ObjectType objectType, int objectId, string aliasName, UserPrincipalities userPrincipalities);

        /// <summary>
        /// This overload extends the plain name form with a nullable importerId.
        /// </summary>
        Task<int> AddAsync(ObjectType objectType, int objectId, string aliasName, int? importerId, UserPrincipalities userPrincipalities);

        Task RemoveAsync(int aliasId, UserPrincipalities userPrincipalities);

        Task<IEnumerable<AliasConflict>> CheckForConflictsAsync(AliasCheck aliasCheck);

        Task<IEnumerable<KeyValuePair<int, string>>> GetHeadersAsync();

        Task<int> UpdateAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities);
    }
}
