/*
 * Contract for units of measure: add, update, read and list them, and check names for duplicates.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;

public interface IUnitRepository
{
	Task<int> AddAsync(UserPrincipalities userPrincipalities, Unit unit);	
	Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
	Task<Unit> GetAsync(int unitId);
	Task UpdateAsync(UserPrincipalities userPrincipalities, Unit unit);
	/// <summary>
	/// autoImportId is optional; the unit's own id is passed along with the name.
	/// </summary>
	Task<DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int unitId);
}
