/*
 * Declares asynchronous adding, reading, removing and updating of the choices of one user-defined
 * field, chosen by udfId. Each choice is passed as a pair of an int key and its text.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields
{
    /// <summary>
    /// Implemented by CustomUserDefinedFieldChoiceRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICustomUserDefinedFieldChoiceRepository
    {
        Task AddAsync(int udfId, KeyValuePair<int, string> choice);
        Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int udfId);
        Task RemoveAsync(int udfId, KeyValuePair<int, string> choice);
        Task UpdateAsync(int udfId, KeyValuePair<int, string> choice);
    }
}
