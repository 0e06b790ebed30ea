/*
 * Declares an asynchronous object import workflow. AddAsync takes a file id and an ObjectType and
 * returns an int. GetAllAsync lists ObjectImportListItem entries, while GetAsync loads one
 * ObjectImport for the caller.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Objects
{
	public interface IObjectImportManager
	{
		Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId, ObjectType objectType);

		Task<IEnumerable<ObjectImportListItem>> GetAllAsync();
		
		Task<ObjectImport> GetAsync(UserPrincipalities userPrincipalities, int id);

		/// <summary>
		/// ApplyAsync and RecheckAsync both take an ObjectImport and return an ObjectImport;
		/// ApplyAsync also takes a flag for updating associations.
		/// </summary>
		Task<ObjectImport> ApplyAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport, bool updateAssociations);

		Task<ObjectImport> RecheckAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport);

		Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport);
	}
}
