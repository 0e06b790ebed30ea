/*
 * Declares site operations. AddAsync and UpdateAsync take a Site and the acting UserPrincipalities
 * and return an integer. Reads cover one site, tree nodes for all sites, tree nodes for one site's
 * sample point groups or sample points, and association lists. ArchiveAsync, DeleteAsync and
 * RestoreAsync change a site's state, ValidateNameAsync checks a name against a site ID and
 * returns a DuplicateEntity, and GetForSamplePointAsync maps a sample point ID to an integer.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Managers.Sites
{
    public interface ISiteManager
    {
        Task<int> AddAsync(Site site, UserPrincipalities userPrincipalities);

        Task<IEnumerable<TreeNodeItem>> GetAllAsync();
        
        Task<IEnumerable<TreeNodeItem>> GetSamplePointGroupsAsync(int siteId);
        
        Task<IEnumerable<TreeNodeItem>> GetSamplePointsAsync(int siteId);
        
        Task ArchiveAsync(int siteId, UserPrincipalities userPrincipalities);
        
        Task DeleteAsync(int siteId, UserPrincipalities userPrincipalities);
        
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int siteId);
        
        Task<Site> GetAsync(int siteId);
        
        Task<int> GetForSamplePointAsync(int samplePointId);
        
        Task RestoreAsync(int siteId, UserPrincipalities userPrincipalities);
        
        Task<int> UpdateAsync(Site site, UserPrincipalities userPrincipalities);
        
        Task<DuplicateEntity> ValidateNameAsync(string name, int siteId);
        
        Task<IEnumerable<EntityNamePair>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);
    }
}
