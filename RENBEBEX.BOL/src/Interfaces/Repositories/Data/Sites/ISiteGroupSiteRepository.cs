/*
 * Lists a site group's members as TreeNodeItem objects and adds or removes one site at a time.
 * Each add or remove takes an updateAssociations flag and the acting user's principalities.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;

public interface ISiteGroupSiteRepository
{
    Task<IEnumerable<RENBEBEX.BOL.Domain.SamplePoints.TreeNodeItem>> GetForAsync(int siteGroupId);

    Task AddToGroupAsync(int siteId, int siteGroupId, bool updateAssociations, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task RemoveFromGroupAsync(int siteId, int siteGroupId, bool updateAssociations, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);
}
