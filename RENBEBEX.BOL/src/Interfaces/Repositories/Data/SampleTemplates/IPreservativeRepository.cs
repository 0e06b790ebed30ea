using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Data access for preservatives, which are handled as plain name strings or as identifier-name
    /// pairs. GetByNameAsync returns a nullable pair that is null when no preservative has that
    /// name, so check HasValue before use. Update takes the pair, with the key being the
    /// identifier.
    /// </summary>
    public interface IPreservativeRepository
    {
        /// <summary>
        /// Adds the given preservative to the database.
        /// </summary>
        /// <param name="preservativeName"> Preservative name to be added. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to add the preservative. </param>
        /// <returns> Integer value of PreservativeID. </returns>
        Task<int> AddAsync(string preservativeName, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves all of the preservatives.
        /// </summary>
        /// <returns> All preservative types. </returns>
        Task<IEnumerable<Preservative>> GetAllAsync();

        /// <summary>
        /// Returns the preservative associated with the given name.
        /// </summary>
        /// <param name="preservativeName"> Preservative name. </param>
        /// <returns> Preservative associated with the given name, or NULL if no preservative with the name exists. </returns>
        Task<KeyValuePair<int, string>?> GetByNameAsync(string preservativeName);

        /// <summary>
        /// Updates the given preservative.
        /// </summary>
        /// <param name="preservativeType"> Preservative that should be updated. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to update the preservative. </param>
        /// <returns> Integer value of PreservativeID. </returns>
        Task<int> UpdateAsync(KeyValuePair<int, string> preservativeType, UserPrincipalities userPrincipalities);
   }
}
