/*
 * Reads auto importers and deletes imported data. Full details for one importer and the importer
 * list are synchronous, and ListAllAsync is the only async member.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BOL.ClientData;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Importers
{
    public interface IAutoImportRepository
    {
        Importer GetAutoImportFullDetails(int importId);

        /// <summary>
        /// The flag decides whether scheduled importers are included in the list.
        /// </summary>
        List<Importer> GetImporters(bool includeScheduledImporters);

        Task<List<Importer>> ListAllAsync();

        /// <summary>
        /// Removes imported data by batch id under the acting user's principalities, synchronously.
        /// </summary>
        void DeleteImportedData(int batchId, UserPrincipalities userPrincipalities);
    }
}
