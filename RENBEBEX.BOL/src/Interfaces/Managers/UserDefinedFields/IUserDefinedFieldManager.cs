/*
 * Declares reading the active or all user-defined fields for an ObjectType as integer-string
 * pairs, and updating them from pairs of the same shape.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields
{
    public interface IUserDefinedFieldManager
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetActiveAsync(ObjectType objectType);
        
        Task<IEnumerable<KeyValuePair<int,string>>> GetAllAsync(ObjectType objectType);

        Task UpdateAsync(ObjectType objectType, IEnumerable<KeyValuePair<int, string>> userDefinedFields);
    }
}
