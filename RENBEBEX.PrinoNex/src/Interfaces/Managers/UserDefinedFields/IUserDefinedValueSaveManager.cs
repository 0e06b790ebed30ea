/*
 * Declares two operations. One builds a single custom user-defined value from one request item for
 * an object. The other applies a batch of value requests to an object and returns a bool.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;

public interface IUserDefinedValueSaveManager
{
    Task<CustomUserDefinedFieldValue> GetUdfValueAsync(int objectId, UdfValueRequest item);
    Task<bool> UpdateAsync(int objectId, IEnumerable<UdfValueRequest> values);
}
