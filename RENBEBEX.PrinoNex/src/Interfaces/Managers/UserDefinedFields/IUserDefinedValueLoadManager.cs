/*
 * Asynchronously loads user-defined fields with their values for an object type and id. The group
 * id may be null.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;

public interface IUserDefinedValueLoadManager
{
    Task<IEnumerable<UserDefinedFieldWithValuesResponse>> GetUsedAsync(ObjectType objectType, int objectId, int? groupId);
}
