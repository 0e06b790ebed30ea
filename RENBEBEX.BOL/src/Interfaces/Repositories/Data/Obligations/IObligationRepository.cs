using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to obligations.
    /// </summary>
    public interface IObligationRepository
    {
        /// <summary>
        /// Returns the Obligation associated with an Obligation ID.
        /// </summary>
        /// <param name="obligationId"> Obligation ID in the database. </param>
        /// <returns> The Obligation with the specified ID. </returns>
        Task<Obligation> GetObligationAsync(int obligationId);

        /// <summary>
        /// Returns the list of obligations
        /// </summary>
        /// <returns></returns>
        Task<List<Obligation>> GetObligationsAsync(UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns the list of valid obligation types in the database.
        /// </summary>
        /// <returns> A collection of the obligation types. </returns>
        Task<ICollection<ObligationType>> GetObligationTypesAsync();

        /// <summary>
        /// The active obligation condition types.
        /// </summary>
        Task<IEnumerable<ObligationConditionType>> GetObligationConditionTypesAsync();

        /// <summary>
        /// One condition type; null when the id does not exist.
        /// </summary>
        ObligationConditionType GetConditionType(int conditionTypeId);

        /// <summary>
        /// One condition type in its short form; null when the id does not exist.
        /// </summary>
        RENBEBEX.BOL.ClientData.Obligations.ObligationConditionTypeShort GetObligationConditionType(int conditionTypeId);

        /// <summary>
        /// How many obligation groups the user may see.
        /// </summary>
        Task<int> CountGroupsForUserAsync(UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves all Obligations for a given Obligation Group
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        Task<List<Obligation>> GetObligationsByGroupIdAsync(int groupId);

        /// <summary>
        /// Retrieves all Obligations that are not part of any Obligation Group
        /// </summary>
        /// <returns></returns>
        Task<List<Obligation>> GetObligationsForUngroupedAsync();

        /// <summary>
        /// Returns the compliance status of an obligation - analogous to conditions on a permit
        /// </summary>
        /// <returns> An ObligationComplianceStatus value. </returns>
        Task<ObligationComplianceStatus> GetComplianceStatusAsync(int obligationId);

        /// <summary>
        /// Retrieve an obligation.
        /// </summary>
        /// <param name="conditionId">Condition identifier</param>
        /// <returns>Obligation object.</returns>
        Task<Obligation> GetObligationForConditionAsync(int conditionId);

        /// <summary>
        /// Restores an Obligation so that it is no longer deleted
        /// </summary>
        /// <param name="obligationId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        Task RestoreAsync(int obligationId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Adds the given obligation to the database.
        /// </summary>
        /// <param name="obligation"> Obligation that should be added. </param>
        /// <returns> Obligation identifier. </returns>
        Task<int> AddAsync(Obligation obligation, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Updates the given Obligation.
        /// </summary>
        /// <param name="obligation"> Obligation that should be updated. </param>
        /// <returns> Integer value of ObligationID. </returns>
        Task<int> UpdateAsync(Obligation obligation, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Indicates if an entity already exists in the database.
        /// </summary>
        /// <param name="name"> Obligation name. </param>
        /// <param name="obligationId"> Obligation identifier. </param>
        /// <returns> Boolean value indicating whether the entity already exists or not. </returns>
        Task<DuplicateEntity> ValidateNameAsync(string name, int? obligationId);

        /// <summary>
        /// Deletes an obligation from the system.
        /// </summary>
        /// <param name="obligationId"> Identifier for the obligation that should be deleted. </param>
        Task DeleteAsync(int obligationId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns all of the audit information for an obligation.
        /// </summary>
        /// <param name="obligationId"> Obligation identifier. </param>
        /// <returns> List of all audits for the given obligation. </returns>
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int obligationId);
    }
}
