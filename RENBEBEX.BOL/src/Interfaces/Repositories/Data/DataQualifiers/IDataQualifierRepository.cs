/*
 * Declares storage for data qualifiers. Add and update take the acting user's principalities and
 * return an int. Qualifiers can be read all at once, by id or by name, and a selection holds a set
 * of qualifier ids that is saved and read back as plain ints.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.DataQualifiers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using RENBEBEX.BOL.Domain.DataQualifiers;
    using RENBEBEX.BOL.Domain.Users;

    public interface IDataQualifierRepository
    {
        Task<int> AddAsync(DataQualifier dataQualifier, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns FilteredDataQualifier items rather than full DataQualifier objects.
        /// </summary>
        Task<IEnumerable<FilteredDataQualifier>> GetAllAsync();

        Task<DataQualifier> GetAsync(int id);

        Task<DataQualifier> GetByNameAsync(string name);

        /// <summary>
        /// Saves a set of qualifier ids against one selection under the user's principalities;
        /// GetForSelectionAsync returns ids only.
        /// </summary>
        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> dataQualifiers, UserPrincipalities userPrincipalities);

        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        Task<int> UpdateAsync(DataQualifier dataQualifier, UserPrincipalities userPrincipalities);
    }
}
