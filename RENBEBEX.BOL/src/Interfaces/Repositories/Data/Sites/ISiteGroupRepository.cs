/*
 * Asynchronous contract for site groups. It reads them by id, by name or with a status filter, and
 * adds, updates, deletes and restores them. It lists deleted groups and associations and links
 * groups to selections. Every write takes the acting user's principalities, and AddAsync returns
 * an int.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;

public interface ISiteGroupRepository
{
    Task<RENBEBEX.BOL.Domain.Sites.SiteGroup> GetAsync(int siteGroupId);

    Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

    /// <summary>
    /// Filters by a StatusFilter for the given user and returns full SiteGroup objects, whereas
    /// GetAllAsync returns id and string pairs.
    /// </summary>
    Task<IEnumerable<RENBEBEX.BOL.Domain.Sites.SiteGroup>> GetForUserWithStatusFilterAsync(RENBEBEX.BOL.Domain.Objects.StatusFilter statusFilter, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<RENBEBEX.BOL.Domain.Sites.SiteGroup> GetByNameAsync(string name);

    Task<int> AddAsync(RENBEBEX.BOL.Domain.Sites.SiteGroup siteGroup, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task DeleteAsync(int siteGroupId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int siteGroupId);

    Task RestoreAsync(int siteGroupId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task UpdateAsync(RENBEBEX.BOL.Domain.Sites.SiteGroup siteGroup, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

    /// <summary>
    /// Returns plain ids; LinkToSelectionAsync and UnlinkFromSelectionAsync take one group id at a
    /// time.
    /// </summary>
    Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

    Task LinkToSelectionAsync(int selectionId, int siteGroupId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task UnlinkFromSelectionAsync(int selectionId, int siteGroupId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);
}
