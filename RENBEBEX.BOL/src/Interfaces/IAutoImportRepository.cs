/*
 * Contract for automatic importer persistence. It loads one importer or all of them, lists deleted
 * importers and reloads one, saves an importer and returns an int, and deletes an importer or a
 * batch's imported data for a user id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MyImports = BOL.ClientData;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IAutoImportRepository
	{
		void DeleteAutoImporter(int importerId, int userId);

		MyImports.Importer GetAutoImportFullDetails(int importId);

		/// <summary>
		/// Returns a list of all importers.
		/// </summary>
		/// <returns>The list of all importers.</returns>
		List<MyImports.Importer> GetImporters();
        Task<List<MyImports.Importer>> ListAllAsync();
		IEnumerable<MyImports.Importer> ListDeletedImports();

		int SaveAutoImporter(MyImports.Importer importer);

		MyImports.Importer LoadDeletedImporter(int importerId);

		void DeleteImportedData(int batchId, int userId);
	}
}
