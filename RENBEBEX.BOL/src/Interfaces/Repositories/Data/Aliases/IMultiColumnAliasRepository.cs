/*
 * Declares asynchronous storage for multi-column aliases: add returning an int, listing, lookup by
 * id or by name with an import id, update, delete and restore. Every write takes
 * UserPrincipalities.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases
{
    /// <summary>
    /// A repository for multi column aliases.
    /// </summary>
    public interface IMultiColumnAliasRepository
    {
        Task<int> AddAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities);

        Task<IEnumerable<MultiColumnAlias>> AllAsync();

        Task DeleteAsync(int aliasId, UserPrincipalities userPrincipalities);

        Task<MultiColumnAlias> GetAsync(int aliasId);

        /// <summary>
        /// autoImportId is nullable, so a name can be looked up with no auto import attached.
        /// </summary>
        Task<MultiColumnAlias> GetByNameAndAutoImportAsync(string name, int? autoImportId);

        Task RestoreAsync(int aliasId, UserPrincipalities userPrincipalities);

        Task UpdateAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities);
    }
}
