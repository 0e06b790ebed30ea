/*
 * Declares asynchronous storage calls for user-defined fields: lookup by object type, id or group;
 * save, update and delete; reordering; and reading or replacing the group ids a field belongs to.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields
{
    public interface IUserDefinedFieldRepository
    {
        Task<IEnumerable<UserDefinedField>> GetUDFsByObjectTypeAsync(ObjectType objectType);

        Task<UserDefinedField> SaveUserDefinedFieldAsync(UserDefinedField udf);

        Task<UserDefinedField> UpdateUserDefinedFieldAsync(UserDefinedField udf);

        Task DeleteUserDefinedFieldAsync(int id);

        Task<UserDefinedField> GetUdfByIdAsync(int id);

        Task<IEnumerable<UserDefinedField>> GetUdfsForGroupAsync(int id);

        /// <summary>
        /// Unlike the one-argument overload, this narrows the group lookup by object type as well
        /// as group id.
        /// </summary>
        Task<IEnumerable<UserDefinedField>> GetUdfsForGroupAsync(ObjectType objectType, int groupId);

        Task<IEnumerable<UserDefinedField>> GetUngroupedUDFsByObjectTypeAsync(ObjectType objectType);

        /// <summary>
        /// Takes integer pairs from orderedData and returns a sequence of fields, not just a
        /// completion signal.
        /// </summary>
        Task<IEnumerable<UserDefinedField>> SaveOrdering(IEnumerable<KeyValuePair<int, int>> orderedData);

        /// <summary>
        /// Takes a whole list of group ids for one field, the same shape that GetUdfGroupsAsync
        /// returns.
        /// </summary>
        Task SetUdfGroupsAsync(int udfId, IEnumerable<int> groupIds);

        Task<IEnumerable<int>> GetUdfGroupsAsync(int udfId);
    }
}
