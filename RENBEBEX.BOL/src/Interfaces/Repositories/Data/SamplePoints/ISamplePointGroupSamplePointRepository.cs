using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to sample point group - sample point mappings.
    /// </summary>
    public interface ISamplePointGroupSamplePointRepository
    {
        /// <summary>
        /// Retrieves the tree node items for a sample point group and site.
        /// </summary>
        /// <param name="samplePointGroupId"> Sample point group identifier. </param>
        /// <param name="siteId"> Site identifier. </param>
        /// <returns> List of tree node items. </returns>
        Task<IEnumerable<TreeNodeItem>> GetForAsync(int samplePointGroupId, int siteId);

        /// <summary>
        /// Adds a sample point to a group.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="samplePointGroupId"> Sample point group identifier. </param>
        /// <param name="updateSelections"> Indicates whether to update selections. </param>
        Task AddSamplePointAsync(int samplePointId, int samplePointGroupId, bool updateSelections, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Removes a sample point from a group.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="samplePointGroupId"> Sample point group identifier. </param>
        /// <param name="updateSelections"> Indicates whether to update selections. </param>
        Task RemoveSamplePointAsync(int samplePointId, int samplePointGroupId, bool updateSelections, UserPrincipalities userPrincipalities);
    }
}
