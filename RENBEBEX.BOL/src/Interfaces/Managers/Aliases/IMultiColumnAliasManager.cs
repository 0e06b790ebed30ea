/*
 * Manages multi-column aliases through add, list, get, update, delete and restore calls, plus the
 * shared column list and header resolution. Writes carry the acting user's principalities, except
 * UpdateColumnsAsync.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Aliases;

public interface IMultiColumnAliasManager
{
    Task<int> AddAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities);
    Task<IEnumerable<MultiColumnAlias>> AllAsync();
    Task<IEnumerable<string>> AllColumnsAsync();
    Task DeleteAsync(int aliasId, UserPrincipalities userPrincipalities);
    Task<MultiColumnAlias> GetAsync(int aliasId);
    /// <summary>
    /// The result is nullable, so callers must handle no match; autoImportId may also be null.
    /// </summary>
    Task<MultiColumnAlias?> GetByNameAndAutoImportAsync(string name, int? autoImportId);
    Task<ResolvedHeader> ResolveHeaderAsync(string name);
    Task RestoreAsync(int aliasId, UserPrincipalities userPrincipalities);
    Task UpdateAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities);
    Task UpdateColumnsAsync(IEnumerable<string> columns);
}
