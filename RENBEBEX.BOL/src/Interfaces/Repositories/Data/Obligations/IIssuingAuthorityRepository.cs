using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Repository interface for managing issuing authority data operations.
    /// </summary>
    /// <remarks>
    /// Provides methods for retrieving, adding, updating, and managing issuing authorities
    /// used for obligation tracking and compliance management.
    /// </remarks>
    public interface IIssuingAuthorityRepository
    {
        /// <summary>
        /// Retrieves all active issuing authorities.
        /// </summary>
        /// <returns>A collection of active issuing authorities.</returns>
        Task<IEnumerable<ObligationIssuingAuthority>> GetAsync();

        /// <summary>
        /// Updates an existing issuing authority in the database.
        /// </summary>
        /// <param name="issuingAuthority">The issuing authority to update.</param>
        /// <param name="userPrincipalities">The user performing the operation.</param>
        /// <returns>The ID of the updated issuing authority.</returns>
        Task<int> UpdateAsync(ObligationIssuingAuthority issuingAuthority, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Adds a new issuing authority to the database.
        /// </summary>
        /// <param name="issuingAuthority">The issuing authority to add.</param>
        /// <param name="userPrincipalities">The user performing the operation.</param>
        /// <returns>The ID of the newly created issuing authority.</returns>
        Task<int> AddAsync(ObligationIssuingAuthority issuingAuthority, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Checks if an issuing authority is linked to any obligations.
        /// </summary>
        /// <param name="issuingId">The issuing authority identifier.</param>
        /// <returns>True if linked to obligations, otherwise false.</returns>
        Task<bool> IsLinkedAsync(int issuingId);

        /// <summary>
        /// Deletes an issuing authority from the database.
        /// </summary>
        /// <param name="authorityId">The issuing authority identifier.</param>
        /// <param name="userPrincipalities">The user performing the operation.</param>
        Task DeleteAsync(int authorityId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves all deleted issuing authorities.
        /// </summary>
        /// <returns>A collection of deleted issuing authorities.</returns>
        Task<IEnumerable<ObligationIssuingAuthority>> GetDeletedAsync();

        /// <summary>
        /// Retrieves a specific issuing authority by name.
        /// </summary>
        /// <param name="name">The name of the issuing authority.</param>
        /// <returns>The issuing authority matching the name, or null if not found.</returns>
        Task<ObligationIssuingAuthority?> GetByNameAsync(string name);

        /// <summary>
        /// Restores a previously deleted issuing authority.
        /// </summary>
        /// <param name="authorityId">The issuing authority identifier.</param>
        /// <param name="userPrincipalities">The user performing the operation.</param>
        Task RestoreAsync(int authorityId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves all issuing authorities.
        /// </summary>
        /// <returns>A list of issuing authorities.</returns>
        Task<List<ObligationIssuingAuthority>> GetObligationIssuingAuthoritiesAsync();
    }
}
