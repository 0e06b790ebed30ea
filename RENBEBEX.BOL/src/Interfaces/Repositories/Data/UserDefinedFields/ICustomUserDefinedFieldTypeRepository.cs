/*
 * Contract for listing available custom field types.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;

public interface ICustomUserDefinedFieldTypeRepository
{
	Task<IEnumerable<CustomUserDefinedFieldType>> GetAsync();
}
