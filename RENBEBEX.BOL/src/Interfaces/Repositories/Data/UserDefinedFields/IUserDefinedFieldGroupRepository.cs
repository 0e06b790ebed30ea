/*
 * Declares asynchronous storage calls for user-defined field groups keyed by integer id; save and
 * update return a group object, while deleting a group or removing it from obligations reports a
 * boolean result.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields
{
    public interface IUserDefinedFieldGroupRepository
    {
        Task<UserDefinedFieldGroup> SaveUdfGroupAsync(UserDefinedFieldGroup udfGroup);

        Task<IEnumerable<UserDefinedFieldGroup>> GetAllGroupsObjectTypeIdAsync(int id);

        Task<UserDefinedFieldGroup> GetGroupByIdAsync(int id);

        Task<UserDefinedFieldGroup> UpdateUdfGroupAsync(UserDefinedFieldGroup group);

        Task<bool> DeleteUdfGroupAsync(int id);

        Task<bool> RemoveGroupFromObligationsAsync(int id);
    }
}
