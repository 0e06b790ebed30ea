using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Repository interface for managing obligation condition data access operations.
    /// Provides methods for CRUD operations on obligation conditions and related data.
    /// </summary>
    public interface IObligationConditionRepository
    {
        /// <summary>
        /// Marks an obligation condition as deleted in the database.
        /// </summary>
        /// <param name="userPrincipalities">The user performing the operation for audit logging.</param>
        /// <param name="conditionId">The unique identifier of the obligation condition to delete.</param>
        Task DeleteAsync(UserPrincipalities userPrincipalities, int conditionId);

        /// <summary>
        /// Retrieves all obligation conditions for a specific obligation.
        /// </summary>
        /// <param name="obligationId">The unique identifier of the obligation.</param>
        /// <returns>A collection of obligation conditions associated with the specified obligation.</returns>
        Task<IEnumerable<ObligationCondition>> GetConditionsByObligationIdAsync(int obligationId);
        
        /// <summary>
        /// Retrieves all obligation conditions of a specific condition type.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities containing the user's permissions.</param>
        /// <param name="conditionTypeId">The unique identifier of the condition type.</param>
        /// <returns>A collection of obligation conditions of the specified type.</returns>
        Task<IEnumerable<ObligationCondition>> GetByConditionTypeAsync(UserPrincipalities userPrincipalities, int conditionTypeId);
        
        /// <summary>
        /// Adds a new obligation condition to the database.
        /// </summary>
        /// <param name="obligationCondition">The obligation condition to add.</param>
        /// <param name="userPrincipalities">The user performing the operation for audit logging.</param>
        /// <returns>The unique identifier of the newly created obligation condition.</returns>
        Task<int> AddAsync(ObligationCondition obligationCondition, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves an obligation condition by its unique identifier.
        /// </summary>
        /// <param name="id">The unique identifier of the obligation condition.</param>
        /// <returns>The obligation condition if found; otherwise, <see langword="null"/>.</returns>
        Task<ObligationCondition> GetAsync(int id);

        /// <summary>
        /// Updates an existing obligation condition in the database.
        /// </summary>
        /// <param name="obligationConditon">The obligation condition with updated values.</param>
        /// <param name="userPrincipalities">The user performing the operation for audit logging.</param>
        Task UpdateAsync(ObligationCondition obligationConditon, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Archives an obligation condition in the database.
        /// </summary>
        /// <param name="userPrincipalities">The user performing the operation for audit logging.</param>
        /// <param name="id">The unique identifier of the obligation condition to archive.</param>
        /// <returns><see langword="true"/> if the condition was successfully archived; otherwise, <see langword="false"/>.</returns>
        Task<bool> ArchiveConditionAsync(UserPrincipalities userPrincipalities, int id);

        /// <summary>
        /// Retrieves statuses for a specific obligation and date range.
        /// </summary>
        /// <param name="obligationId">The obligation id.</param>
        /// <param name="startDate">The start date</param>
        /// <param name="endDate">The end date</param>
        /// <param name="hideConditionsWithNoAssociations">If true no empty association conditions will be returned.</param>
        /// <returns>A collection of status obligation condition breakdowns.</returns>
        Task<IEnumerable<ObligationConditionBreakdown>> StatusReportAsync(int obligationId, DateTime startDate, DateTime endDate, bool hideConditionsWithNoAssociations);

        /// <summary>
        /// Updates the order of an obligation condition in the database.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities containing the user's permissions and identity information.</param>
        /// <param name="obligationConditionId">The unique identifier of the obligation condition.</param>
        /// <param name="order">The new order position for the obligation condition.</param>
        Task UpdateOrderAsync(UserPrincipalities userPrincipalities, int obligationConditionId, int order);
    }
}
