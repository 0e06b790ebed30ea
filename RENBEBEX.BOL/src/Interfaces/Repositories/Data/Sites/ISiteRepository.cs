/*
 * Asynchronous contract for sites. It reads them as Site, TreeNodeItem, id and string pairs or
 * EntityNamePair, and links them to selections. It validates names, adds, updates, archives,
 * restores and deletes sites, and offers three ResolveAsync overloads. Every write takes the
 * acting user's principalities.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;

public interface ISiteRepository
{
    Task<RENBEBEX.BOL.Domain.Sites.Site> GetAsync(int siteId);

    /// <summary>
    /// The two GetAllAsync overloads differ in shape: without arguments they return TreeNodeItem
    /// objects, and with a selection id they return EntityNamePair items.
    /// </summary>
    Task<IEnumerable<RENBEBEX.BOL.Domain.SamplePoints.TreeNodeItem>> GetAllAsync();

    Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

    /// <summary>
    /// Takes the whole set of site ids for one selection in one call, with a caller-chosen
    /// clearExisting flag.
    /// </summary>
    Task SaveForSelectionAsync(int selectionId, IEnumerable<int> siteIds, bool clearExisting, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, bool useShortName);

    /// <summary>
    /// Both autoImportId and siteId are nullable, unlike the sample type version, where the id is
    /// required.
    /// </summary>
    Task<DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int? siteId);

    Task<int> AddAsync(RENBEBEX.BOL.Domain.Sites.Site site, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<int> UpdateAsync(RENBEBEX.BOL.Domain.Sites.Site site, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int siteId);

    Task RestoreAsync(int siteId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task ArchiveAsync(int siteId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task DeleteAsync(int siteId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    /// <summary>
    /// siteId is nullable in every overload; the others add a batch id, or a sample reference and
    /// lab reference.
    /// </summary>
    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string name, int? siteId);

    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string name, int? siteId, int batchId);

    Task<bool> ValidateResolutionAsync(string name);

    Task<IEnumerable<RENBEBEX.BOL.Domain.SamplePoints.TreeNodeItem>> GetArchivedAsync();

    Task<IEnumerable<RENBEBEX.BOL.Domain.SamplePoints.TreeNodeItem>> GetDeletedAsync();

    Task<IEnumerable<RENBEBEX.BOL.Domain.Sites.Site>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<EntityNamePair>> GetAllAsync(int selectionId);

    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string name, int? siteId, string sampleReference, string labReference);
}
