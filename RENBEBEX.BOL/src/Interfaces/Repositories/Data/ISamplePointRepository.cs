/*
 * Declares async sample point access. It covers loading one by id and listing all as id-name
 * pairs. It also lists those in a site, in an array of sites, or in a site and variable within a
 * selection. Other members summarise variables per sample point for a selection, get sample points
 * for a user or a site, and read or save a selection's ids.
 */
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISamplePointRepository
    {
        Task<SamplePoint> GetAsync(int samplePointId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetInSiteAsync(int selectionId, int siteId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetInSitesAsync(int selectionId, int[] sites);

        Task<IEnumerable<KeyValuePair<int, string>>> GetInSiteVariableAsync(int selectionId, int siteId, int variableId);

        Task<IEnumerable<SamplePointWithVariableSummary>> ListSamplePointWithVariableSummaryAsync(int selectionId);

        /// <summary>
        /// Same summary as ListSamplePointWithVariableSummaryAsync, narrowed to one samplePointId.
        /// </summary>
        Task<IEnumerable<SamplePointWithVariableSummary>> GetSamplePointWithVariableSummaryAsync( int selectionId
                                                                                                 ,int samplePointId);


        /// <summary>
        /// Returns the DAL stored-procedure result type rather than a domain SamplePoint.
        /// </summary>
        Task<sp_LoadSamplePoint_Result> GetSamplePointWithSiteDataByIdAsync(int samplePointId);

        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> samplePointIds, bool clearExisting);

        Task<IEnumerable<int>> GetInSamplePointGroupAsync(int samplePointGroupId);

        Task<IEnumerable<SamplePoint>> GetForUserAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<SamplePoint>> GetSamplePointsBySiteIdAsync(int id);
    }
}
