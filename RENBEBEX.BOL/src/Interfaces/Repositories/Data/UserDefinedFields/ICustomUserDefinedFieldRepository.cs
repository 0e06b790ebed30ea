/*
 * Contract for custom user-defined fields grouped by object type, covering CRUD, group membership,
 * choices and ordering.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;

public interface ICustomUserDefinedFieldRepository
{
	Task<IEnumerable<CustomUserDefinedField>> GetForObjectTypeAsync(ObjectType objectType);
	
	Task UpdateAsync(CustomUserDefinedField udf);

	Task DeleteAsync(int id);

	Task<CustomUserDefinedField?> GetAsync(int id);
	
	Task<IEnumerable<CustomUserDefinedField>> GetForGroupAsync(int id);
	
	/// <summary>
	/// Returns fields of an object type that are not in any group.
	/// </summary>
	Task<IEnumerable<CustomUserDefinedField>> GetUngroupedForObjectTypeAsync(ObjectType objectType);

	/// <summary>
	/// Returns the ids of the groups a field belongs to.
	/// </summary>
	Task<IEnumerable<int>> GetGroupsAsync(int udfId);

	Task<CustomUserDefinedField?> GetByNameAsync(ObjectType objectType, string name);

	Task<IEnumerable<KeyValuePair<int, string>>> GetChoicesAsync(int udfId);
	
	Task<int> AddAsync(CustomUserDefinedField udf);

	/// <summary>
	/// Takes the field ids as one sequence, so the order of the sequence carries the ordering.
	/// </summary>
	Task UpdateOrderingAsync(IEnumerable<int> udfIds);
}
