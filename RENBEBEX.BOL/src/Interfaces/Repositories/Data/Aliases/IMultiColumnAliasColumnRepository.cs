using RENBEBEX.BOL.Domain.Aliases;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases
{
    /// <summary>
    /// A repository for managing global multi-column alias columns with their header aliases.
    /// </summary>
    public interface IMultiColumnAliasColumnRepository
    {
        Task AddAsync(string columnName);

        Task<IEnumerable<string>> GetAllAsync();

        /// <summary>
        /// Clears every global column, after which no header resolves through them.
        /// </summary>
        Task RemoveAllAsync();

        /// <summary>
        /// Matches a column name against the global columns and their header aliases.
        /// </summary>
        Task<ResolvedHeader> ResolveHeaderAsync(string name);
    }
}
