using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to sample point analyses.
    /// </summary>
    public interface ISamplePointTypeRepository
    {
        /// <summary>
        /// Adds the given sample point analysis to the database.
        /// </summary>
        /// <param name="samplePointType"> Sample point analysis that should be added. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to add the sample point analysis. </param>
        /// <returns> Sample point analysis identifier. </returns>
        Task<int> AddAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns all the sample point analyses.
        /// </summary>
        /// <returns> All the sample point analyses. </returns>
        Task<IEnumerable<SamplePointType>> GetAllAsync();

        /// <summary>
        /// Returns the sample point analysis associated with a sample point analysis ID.
        /// </summary>
        /// <param name="samplePointTypeId"> Sample point analysis ID in the database. </param>
        /// <returns> The sample point analysis with the given sample point analysis Id. </returns>
        Task<SamplePointType> GetAsync(int samplePointTypeId);

        /// <summary>
        /// Retrieves a sample point analysis by its name.
        /// </summary>
        /// <param name="name"> The sample point analysis name. </param>
        /// <returns> The sample point analysis by name. </returns>
        Task<SamplePointType> GetByNameAsync(string name);

        /// <summary>
        /// Returns all of the sample point analyses included in the given selection.
        /// </summary>
        /// <param name="selectionId"> Selection identifier. </param>
        /// <returns> Collection containing the identifiers of the sample point analyses in a given selection. </returns>
        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        /// <summary>
        /// Retrieves the sample point analysis for the given status filter.
        /// </summary>
        /// <param name="statusFilter"> Status filter. </param>
        /// <returns> A collection of objects. </returns>
        Task<IEnumerable<SamplePointType>> GetForStatusFilterAsync(StatusFilter statusFilter);

        /// <summary>
        /// Links a sample point analysis to a given selection.
        /// </summary>
        /// <param name="selectionId"> Selection identifier. </param>
        /// <param name="samplePointTypeId"> Sample point analysis identifier. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to link the sample point analysis. </param>
        Task LinkToSelectionAsync(int selectionId, int samplePointTypeId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Unlinks a sample point analysis to a given selection.
        /// </summary>
        /// <param name="selectionId"> Selection identifier. </param>
        /// <param name="samplePointTypeId"> Sample point analysis identifier. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to unlink the sample point analysis. </param>
        Task UnlinkFromSelectionAsync(int selectionId, int samplePointTypeId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Updates the given sample point analysis.
        /// </summary>
        /// <param name="samplePointType"> Sample point analysis that should be updated. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to update the sample point analysis. </param>
        Task UpdateAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities);
    }
}
