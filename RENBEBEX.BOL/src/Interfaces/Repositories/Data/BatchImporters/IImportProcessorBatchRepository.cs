/*
 * Declares synchronous batch lookup and status updates by batch id.
 */
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporters
{
    public interface IImportProcessorBatchRepository
    {
        Batch GetBatch(int batchId);

        /// <summary>
        /// records and discarded default to null, so a status can be set without counts.
        /// </summary>
        void UpdateBatchStatus(int batchId, ImportStatus importStatus, int? records = null, int? discarded = null);
    }
}
