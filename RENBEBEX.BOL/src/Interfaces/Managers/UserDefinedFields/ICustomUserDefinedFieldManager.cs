/*
 * Declares custom user-defined field add, which returns an integer, plus update and a single read
 * by ID. Lists are available by group ID, by ObjectType, and for the fields of an ObjectType that
 * belong to no group.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;

namespace RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields
{
    public interface ICustomUserDefinedFieldManager
    {
        Task<int> AddAsync(CustomUserDefinedField udf);
        
        Task<CustomUserDefinedField> GetAsync(int id);
        
        Task<IEnumerable<CustomUserDefinedField>> GetForGroupAsync(int groupId);

        Task<IEnumerable<CustomUserDefinedField>> GetForObjectTypeAsync(ObjectType objectType);

        Task<IEnumerable<CustomUserDefinedField>> GetUngroupedForObjectTypeAsync(ObjectType objectType);

        Task UpdateAsync(CustomUserDefinedField udf);
    }
}
