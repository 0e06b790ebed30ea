/*
 * Contract for reading, saving, updating and deleting custom field values attached to objects;
 * writes report a bool.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;

public interface ICustomUserDefinedFieldValueRepository
{
	Task<bool> SaveValuesAsync(IEnumerable<CustomUserDefinedFieldValue> dataValues);
	
	/// <summary>
	/// Reads values of the given fields for one object id.
	/// </summary>
	Task<IEnumerable<CustomUserDefinedFieldValue>> GetValuesAsync(int id, IEnumerable<int> udfIds);
	
	Task<IEnumerable<CustomUserDefinedFieldValue>> GetForObjectAndGroupAsync(int objectId, ObjectType objectType, int groupId);

	Task<CustomUserDefinedFieldValue> GetByIdAsync(int udfId, int objectId);
	
	Task<bool> UpdateValuesAsync(IEnumerable<CustomUserDefinedFieldValue> dataValues);

	/// <summary>
	/// Deletes every value of one object; the overload below takes a list of values.
	/// </summary>
	Task<bool> DeleteValuesAsync(ObjectType objectType, int objectId);

	/// <summary>
	/// Deletes values by field id.
	/// </summary>
	Task<bool> DeleteValuesByUdfAsync(int UdfId);
	
	Task<bool> DeleteValuesAsync(int objectId, IEnumerable<CustomUserDefinedFieldValue> udfValues);
}
