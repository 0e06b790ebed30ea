/*
 * Contract for custom user-defined field groups, which are looked up by id, or by object type and
 * name.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;

public interface ICustomUserDefinedFieldGroupRepository
{
	/// <summary>
	/// Returns an int from the add.
	/// </summary>
	Task<int> AddAsync(CustomUserDefinedFieldGroup group);
	
	Task UpdateAsync(CustomUserDefinedFieldGroup group);

	Task DeleteAsync(int id);

	/// <summary>
	/// Names are matched within an object type; returns null when nothing is found.
	/// </summary>
	Task<CustomUserDefinedFieldGroup?> GetByNameAsync(ObjectType objectType, string name);
	
	Task<IEnumerable<CustomUserDefinedFieldGroup>> GetForObjectTypeAsync(ObjectType objectType);
	
	Task<CustomUserDefinedFieldGroup?> GetAsync(int id);
}
