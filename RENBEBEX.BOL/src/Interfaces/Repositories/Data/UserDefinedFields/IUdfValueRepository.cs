/*
 * Contract for user-defined field values: saving, updating, reading by object and field ids or by
 * group, and deleting by object, by field or by listed values, with bool results for writes.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields
{
    public interface IUdfValueRepository
    {
        Task<bool> SaveUdfValuesAsync(IEnumerable<UdfValue> dataValues);

        Task<IEnumerable<UdfValue>> GetValuesAsync(int id, IEnumerable<int> udfIds);

        Task<IEnumerable<UdfValue>> GetUdfValuesForObjectAndGroup(int objectId, ObjectType objectType, int groupId);

        /// <summary>
        /// Takes udfId before objectId, the reverse of the other lookups.
        /// </summary>
        Task<UdfValue> GetUdfValueByIdAsync(int udfId, int objectId);

        Task<bool> UpdateUdfValuesAsync(IEnumerable<UdfValue> dataValues);

        Task<bool> DeleteUdfValuesAsync(ObjectType objectType, int objectId);

        Task<bool> DeleteUdfValuesByUdfAsync(int UdfId);

        Task<bool> DeleteUdfValuesAsync(int objectId, IEnumerable<UdfValue> udfValues);
    }
}
