/*
 * Declares site group reads by ID or by name. Lists come in several forms: plain integer-string
 * pairs, entries with children, a user- and status-filtered list, and tree nodes under one group.
 * Add, update, delete and restore each take the acting UserPrincipalities, and update also takes a
 * flag about associations. DeleteAsync, RestoreAsync and GetDeletedAsync together cover removing a
 * group, bringing it back and listing removed groups.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Managers.Sites
{
    public interface ISiteGroupManager
    {
        Task<SiteGroup> GetAsync(int siteGroupId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
        Task<IEnumerable<EntityNamePairWithChildren>> GetAllDetailedAsync();
        Task<IEnumerable<EntityNamePair>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);
        Task<IEnumerable<TreeNodeItem>> GetForAsync(int siteGroupId);
        Task<SiteGroup> GetByNameAsync(string name);
        Task<int> AddAsync(SiteGroup siteGroup, UserPrincipalities userPrincipalities);
        Task<int> UpdateAsync(SiteGroup siteGroup, bool updateAssociations, UserPrincipalities userPrincipalities);
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int siteGroupId);
        Task DeleteAsync(int siteGroupId, UserPrincipalities userPrincipalities);
        Task RestoreAsync(int siteGroupId, UserPrincipalities userPrincipalities);
        Task<IEnumerable<KeyValuePair<int,string>>> GetDeletedAsync();
    }
}
