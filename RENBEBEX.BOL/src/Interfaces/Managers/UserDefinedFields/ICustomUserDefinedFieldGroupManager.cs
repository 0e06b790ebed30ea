/*
 * Declares adding and updating a CustomUserDefinedFieldGroup together with the IDs of the fields
 * it holds, and listing groups for an ObjectType.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;

namespace RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields
{
    public interface ICustomUserDefinedFieldGroupManager
    {
        Task<int> AddAsync(CustomUserDefinedFieldGroup group, IEnumerable<int> udfIds);

        Task<IEnumerable<CustomUserDefinedFieldGroup>> GetForObjectTypeAsync(ObjectType objectType);

        Task UpdateAsync(CustomUserDefinedFieldGroup group, IEnumerable<int> udfIds);
    }
}
