/*
 * Declares async site access. Domain Site objects load by id or as a full list, and id-name pairs
 * come for a selection or for a variable within a selection. It also covers site ids saved for or
 * derived from a selection, sites with their sample points as a List, and sites for a
 * UserPrincipalities.
 */
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISiteRepository
    {
        Task<BOL.Domain.Sites.Site> GetAsync(int siteId);

        Task<IEnumerable<BOL.Domain.Sites.Site>> GetAllSitesAsync();

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(int selectionId);

        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        Task<IEnumerable<int>> GetDerivedForSelectionAsync(int selectionId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetInVariableAsync(int selectionId, int variableId);

        Task<List<SiteSamplePoints>> GetAllWithSamplePointsAsync();

        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> siteIds, bool clearExisting);

        Task<IEnumerable<BOL.Domain.Sites.Site>> GetForUserAsync(UserPrincipalities userPrincipalities);
    }
}
