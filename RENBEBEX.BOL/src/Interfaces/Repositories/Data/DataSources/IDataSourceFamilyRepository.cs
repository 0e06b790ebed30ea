namespace RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.DataSources;
	using RENBEBEX.BOL.Domain.Infrastructure;
	using RENBEBEX.BOL.Domain.Objects;
	using RENBEBEX.BOL.Domain.Users;

    /// <summary>
    /// Declares the full lifecycle of data source families: active listing, lookup by id or name,
    /// add and update, associations, delete and restore, and a list of deleted families. It also
    /// supports per-user listing under a status filter and saving family ids against a selection.
    /// Add and update return an int, and every change takes the acting user's principalities.
    /// </summary>
    public interface IDataSourceFamilyRepository
    {
        /// <summary>
        /// Active families come back as EntityNamePairWithChildren, so each carries nested
        /// children, not only an id and name.
        /// </summary>
        Task<IEnumerable<EntityNamePairWithChildren>> GetAllActiveAsync();

        Task<DataSourceFamily> GetAsync(int dataSourceFamilyId);

        Task<DataSourceFamily> GetByNameAsync(string name);

        Task<int> AddAsync(DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities);

        Task<int> UpdateAsync(DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns the AssociatedObject items linked to the family.
        /// </summary>
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int dataSourceFamilyId);

        Task DeleteAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns deleted families as id-name pairs, which are the ids RestoreAsync takes.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

        /// <summary>
        /// Filters by StatusFilter within what the user's principalities allow, and returns full
        /// DataSourceFamily objects.
        /// </summary>
        Task<IEnumerable<DataSourceFamily>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);

        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        /// <summary>
        /// Saves a set of family ids against one selection; GetForSelectionAsync reads them back as
        /// ints.
        /// </summary>
        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> dataSourceFamilyIds, UserPrincipalities userPrincipalities);
    }
}
