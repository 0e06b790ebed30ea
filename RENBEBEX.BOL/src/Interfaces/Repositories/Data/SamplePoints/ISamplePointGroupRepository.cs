using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePointGroups;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to sample point groups.
    /// </summary>
    public interface ISamplePointGroupRepository
    {
        /// <summary>
        /// Returns all the sample point groups.
        /// </summary>
        /// <returns> All the sample point groups. </returns>
        Task<IEnumerable<SamplePointGroup>> GetAllAsync();

        /// <summary>
        /// Returns a sample point group by its identifier.
        /// </summary>
        /// <param name="samplePointGroupId"> Sample point group identifier. </param>
        /// <returns> The sample point group with the specified identifier. </returns>
        Task<SamplePointGroup> GetAsync(int samplePointGroupId);

        /// <summary>
        /// Clears and then saves the given sample point group identifiers for the given selection.
        /// </summary>
        /// <param name="selectionId"> The identifier of the selection to associate to. </param>
        /// <param name="samplePointGroupIds"> The sample point group identifiers. </param>
        /// <param name="clearExisting"> A boolean value indicating whether to clear the existing sample point group items. </param>
        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> samplePointGroupIds, bool clearExisting, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves the sample point groups for the given user.
        /// </summary>
        /// <param name="userPrincipalities"> The user principalities of the user to retrieve sample point groups for. </param>
        /// <returns> A collection of objects. </returns>
        Task<IEnumerable<SamplePointGroup>> GetForUserAsync(UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns the sample point group identifiers for a selection.
        /// </summary>
        /// <param name="selectionId"> The selection identifier. </param>
        /// <returns> The sample point group identifiers in the selection. </returns>
        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        /// <summary>
        /// Returns the sample point group identifiers corresponding to the sample points that are in a selection.
        /// </summary>
        /// <param name="selectionId"> The selection identifier. </param>
        /// <returns> The sample point group identifiers in the selection. </returns>
        Task<IEnumerable<int>> GetDerivedForSelectionAsync(int selectionId);

        /// <summary>
        /// Retrieves the sample point groups for the given sample point.
        /// </summary>
        /// <param name="samplePointId"> The identifier of the sample point to retrieve sample point groups for. </param>

        /// <returns> A collection of sample point group identifiers and names. </returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetForSamplePointAsync(int samplePointId);

        /// <summary>
        /// Updates the specified sample point group.
        /// </summary>
        /// <param name="samplePointGroup"> The sample point group to update. </param>
        /// <returns> The sample point group identifier of the updated sample point group. </returns>
        Task<int> UpdateAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Adds the specified sample point group.
        /// </summary>
        /// <param name="samplePointGroup"> The sample point group to add. </param>
        /// <returns> The sample point group identifier of the added sample point group. </returns>
        Task<int> AddAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves a sample point group by its name.
        /// </summary>
        /// <param name="name"> The sample point group name. </param>
        /// <returns> The sample point group by name. </returns>
        Task<SamplePointGroup> GetByNameAsync(string name);

        /// <summary>
        /// Retrieves the associations for the sample point group.
        /// </summary>
        /// <param name="samplePointGroupId"> The identifier of the sample point group to retrieve the associations for. </param>
        /// <returns> A collection of associated objects. </returns>
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointGroupId);

        /// <summary>
        /// Restores the specified sample point group.
        /// </summary>
        /// <param name="samplePointGroupId"> The sample point group identifier of the sample point group to restore. </param>
        Task RestoreAsync(int samplePointGroupId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Deletes the specified sample point group.
        /// </summary>
        /// <param name="samplePointGroupId"> The sample point group identifier of the sample point group to delete. </param>
        Task DeleteAsync(int samplePointGroupId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves tree node items representing the deleted sample point groups.
        /// </summary>
        /// <returns> Tree node items representing the deleted sample point groups. </returns>
        Task<IEnumerable<TreeNodeItem>> GetDeletedAsync();

        /// <summary>
        /// Retrieves the sample point groups for the given user with the given status filter.
        /// </summary>
        /// <param name="statusFilter"> The status filter. </param>
        /// <param name="userPrincipalities"> The user principalities of the user to retrieve sample point groups for. </param>
        /// <returns> A collection of objects. </returns>
        Task<IEnumerable<SamplePointGroup>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);
    }
}
