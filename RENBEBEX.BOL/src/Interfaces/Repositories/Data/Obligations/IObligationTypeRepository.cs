using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to obligation states.
    /// </summary>
    public interface IObligationTypeRepository
    {
        /// <summary>
        /// Adds the given obligation type to the database.
        /// </summary>
        /// <param name="obligationType"> Obligation type that should be added. </param>
        /// <returns> Integer value of the obligation type identifier. </returns>
        Task<int> AddAsync(ObligationType obligationType, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Marks an obligation type as deleted in the database.
        /// </summary>
        /// <param name="authorityId"> Obligation type identifier. </param>
        Task DeleteAsync(int authorityId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns the list of valid obligation types in the database.
        /// </summary>
        /// <returns> Collection of all possible obligation types. </returns>
        Task<IEnumerable<ObligationType>> GetAsync();

        /// <summary>
        /// Returns the obligation type associated with the given name.
        /// </summary>
        /// <param name="name"> Obligation type name. </param>
        /// <returns> An obligation type object with the given name. </returns>
        Task<ObligationType> GetByNameAsync(string name);

        /// <summary>
        /// Retrieves all deleted obligation types
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<ObligationType>> GetDeletedAsync();

        /// <summary>
        /// Tests to see whether an obligation type is linked to an obligation.
        /// </summary>
        /// <param name="obligationTypeId"> Identifier for the obligation type being tested. </param>
        /// <returns> Boolean value indicating whether the type is linked to an obligation. </returns>
        Task<bool> IsLinkedAsync(int obligationTypeId);

        /// <summary>
        /// Restores a deleted obligation type
        /// </summary>
        /// <param name="authorityId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        Task RestoreAsync(int authorityId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Updates the given obligation type.
        /// </summary>
        /// <param name="obligationType"> Obligation type that should be updated. </param>
        /// <returns> Integer value of the obligation type identifier. </returns>
        Task<int> UpdateAsync(ObligationType obligationType, UserPrincipalities userPrincipalities);
    }
}
