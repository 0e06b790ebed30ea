using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Repository interface for managing the many-to-many associations between obligation conditions and related entities.
    /// This interface handles the linking of conditions to various objects that can be associated with conditions.
    /// </summary>
    public interface IObligationConditionAssociationRepository
    {
        /// <summary>
        /// Gets all association target IDs for a specific obligation condition.
        /// </summary>
        /// <param name="obligationConditionId">The unique identifier of the obligation condition.</param>
        /// <returns>An enumerable collection of target IDs (e.g., Criterion IDs, Consequence IDs, etc.).</returns>
        Task<IEnumerable<int>> GetForAsync(int obligationConditionId);

        /// <summary>
        /// Adds a new association between an obligation condition and a target entity.
        /// </summary>
        /// <param name="obligationConditionId">The unique identifier of the obligation condition.</param>
        /// <param name="itemId">The identifier of the item to associate with the condition (e.g., Criterion ID, Consequence ID).</param>
        /// <param name="userPrincipalities">The user principalities containing the user's permissions and identity information.</param>
        Task AddAsync(int obligationConditionId, int itemId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Removes an existing association between an obligation condition and a target entity.
        /// </summary>
        /// <param name="obligationConditionId">The unique identifier of the obligation condition.</param>
        /// <param name="itemId">The identifier of the item to remove from the association (e.g., Criterion ID, Consequence ID).</param>
        Task RemoveAsync(int obligationConditionId, int itemId);
    }
}
