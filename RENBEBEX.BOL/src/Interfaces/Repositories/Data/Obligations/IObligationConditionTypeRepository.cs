using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Repository interface for managing obligation condition type data operations.
    /// </summary>
    public interface IObligationConditionTypeRepository
    {
        /// <summary>
        /// Retrieves all obligation condition types.
        /// </summary>
        /// <returns>A collection of all obligation condition types.</returns>
        Task<IEnumerable<ObligationConditionType>> GetAsync();

        /// <summary>
        /// Retrieves the active obligation condition types linked to a business area.
        /// </summary>
        /// <param name="businessAreaId">The unique identifier of the business area.</param>
        /// <returns>A collection of the business area's active condition types.</returns>
        Task<IEnumerable<ObligationConditionType>> GetAsync(int businessAreaId);

        /// <summary>
        /// Retrieves a specific obligation condition type by name.
        /// </summary>
        /// <param name="name">The condition type name to search for.</param>
        /// <returns>The condition type if found; otherwise, <see langword="null"/>.</returns>
        Task<ObligationConditionType?> GetByNameAsync(string name);

        /// <summary>
        /// Retrieves all deleted obligation condition types.
        /// </summary>
        /// <returns>A collection of deleted obligation condition types.</returns>
        Task<IEnumerable<ObligationConditionType>> GetDeletedAsync();

        /// <summary>
        /// Retrieves a specific obligation condition type by unique identifier.
        /// </summary>
        /// <param name="conditionTypeId">The unique identifier of the obligation condition type.</param>
        /// <returns>The obligation condition type if found; otherwise, <see langword="null"/>.</returns>
        Task<ObligationConditionType?> GetByIdAsync(int conditionTypeId);

        /// <summary>
        /// Marks an obligation condition type as deleted.
        /// </summary>
        /// <param name="authorityId">The unique identifier of the condition type to delete.</param>
        /// <param name="userPrincipalities">The user principalities containing the user's permissions.</param>
        Task DeleteAsync(int authorityId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Restores a previously deleted obligation condition type.
        /// </summary>
        /// <param name="authorityId">The unique identifier of the condition type to restore.</param>
        /// <param name="userPrincipalities">The user principalities containing the user's permissions.</param>
        Task RestoreAsync(int authorityId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Updates an existing obligation condition type in the database.
        /// </summary>
        /// <param name="conditionType">The condition type to update.</param>
        /// <param name="userPrincipalities">The user principalities containing the user's permissions.</param>
        /// <returns>The unique identifier of the updated condition type.</returns>
        Task<int> UpdateAsync(ObligationConditionType conditionType, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Adds a new obligation condition type to the database.
        /// </summary>
        /// <param name="conditionType">The condition type to add.</param>
        /// <param name="userPrincipalities">The user principalities containing the user's permissions.</param>
        /// <returns>The unique identifier of the newly created condition type.</returns>
        Task<int> AddAsync(ObligationConditionType conditionType, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Checks if a condition type is linked to any conditions.
        /// </summary>
        /// <param name="conditionTypeId">The unique identifier of the condition type.</param>
        /// <returns><see langword="true"/> if the condition type is linked to any conditions; otherwise, <see langword="false"/>.</returns>
        Task<bool> IsLinkedToConditionsAsync(int conditionTypeId);

        /// <summary>
        /// Reads the policy, business area and condition type nodes the user may see, as flat rows.
        /// </summary>
        Task<IEnumerable<ObligationTypeGraphTableRow>> GetObligationTypeGraph(UserPrincipalities userPrincipalities);

        /// <summary>
        /// Links a condition type to a business area and returns the condition type's node row.
        /// </summary>
        Task<ObligationTypeGraphTableRow> AddToBusinessAreaAsync(int? conditionTypeId, int? businessAreaId);
    }
}
