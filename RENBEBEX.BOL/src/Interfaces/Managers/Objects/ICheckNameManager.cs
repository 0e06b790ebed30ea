/*
 * Declares asynchronous name checks that each return an int. They cover obligation names,
 * obligation names on restore, UDF and UDF group names scoped by ObjectType, and filter names with
 * an optional filter id.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Managers.Objects
{
	public interface ICheckNameManager
    {
		Task<int> CheckForObligationNameAsync(string name);

		Task<int> CheckForObligationRestoreNameAsync(string name);

		Task<int> CheckForUDFNameAsync(ObjectType objectType, string name);

		Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name);

		Task<int> CheckForFilterNameAsync(string name, int? filterId);
	}
}
