/*
 * Declares the lifecycle of data sources with two separate retirement paths, archive and delete,
 * each with its own listing, and one restore. Data sources can be listed globally, per selection,
 * or per user and status filter. ResolveAsync has three overloads that match a source by name and
 * optional id, optionally carrying a batch id or a sample reference, sample point and lab
 * reference. Name checks cover both duplicates and resolution.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.ClientData;
	using RENBEBEX.BOL.Domain.DataSources;
	using RENBEBEX.BOL.Domain.Infrastructure;
	using RENBEBEX.BOL.Domain.Objects;
	using RENBEBEX.BOL.Domain.Users;

    public interface IDataSourceRepository
    {
        /// <summary>
        /// Takes a nullable id, so callers can pass no id at all.
        /// </summary>
        Task<DataSource> GetAsync(int? dataSourceId);

        /// <summary>
        /// The selection overload and the parameterless one both return id-name pairs;
        /// GetForSelectionAsync returns OrderedItem values, which also carry an order.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(int selectionId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<OrderedItem>> GetForSelectionAsync(int selectionId);

        /// <summary>
        /// clearExisting decides whether the selection's current sources are kept or cleared before
        /// the given ids are saved.
        /// </summary>
        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> dataSourceIds, bool clearExisting, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns an int from the add, while UpdateAsync returns nothing.
        /// </summary>
        Task<int> AddAsync(DataSource dataSource, UserPrincipalities userPrincipalities);

        Task UpdateAsync(DataSource dataSource, UserPrincipalities userPrincipalities);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int dataSourceId);

        Task ArchiveAsync(int dataSourceId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int dataSourceId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// The base resolve takes a name and a nullable id; the overloads below add either a batch
        /// id or a sample reference, sample point and lab reference.
        /// </summary>
        Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? dataSourceId);

        Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? dataSourceId,int batchId);

        Task DeleteAsync(int dataSourceId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Takes an optional autoImportId and the source's own id next to the name, and returns a
        /// DuplicateEntity rather than a bool.
        /// </summary>
        Task<DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int dataSourceId);

        /// <summary>
        /// Unlike ValidateNameAsync, takes only the name and returns a bool.
        /// </summary>
        Task<bool> ValidateResolutionAsync(string name);

        /// <summary>
        /// Archived and deleted sources are listed separately, both as id-name pairs.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetArchivedAsync();

        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

        Task<IEnumerable<DataSource>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);
        Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? dataSourceId, string sampleReference, int samplePointId, string labReference);
    }
}
