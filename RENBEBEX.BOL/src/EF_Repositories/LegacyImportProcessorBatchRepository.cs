/*
 * Reads and updates import batches through the MP5DB context. GetBatch wraps the stored batch
 * result, and UpdateBatchStatus edits the tracked tblBatches row before saving it.
 */
using System.Linq;
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporters;
using RENBEBEX.DAL;
using RENBEBEX.DAL.SprocResults.Batches;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class LegacyImportProcessorBatchRepository : baseMP5DBRepository, IImportProcessorBatchRepository
    {
        public Batch GetBatch(int batchId)
        {
            Batch batch = null;

            // A null result leaves batch null, so callers get null for an unknown id.
            BatchResult dbBatch = MP5DB.GetBatch(batchId);

            if (dbBatch != null)
            {
                batch = new Batch(dbBatch);
            }

            return batch;
        }

        public void UpdateBatchStatus(int batchId, ImportStatus importStatus, int? records = null, int? discarded = null)
        {
            // First throws when no batch has this id.
            var batch = MP5DB.tblBatches.First(x => x.lBatchID == batchId);
            if (batch != null)
            {
                batch.lImportStatusID = (int) importStatus;
                // Counts are overwritten only when supplied; a null leaves the stored value as it
                // was.
                if (records.HasValue)
                {
                    batch.lRecords = records.Value;
                }

                if (discarded.HasValue)
                {
                    batch.lDiscarded = discarded.Value;
                }
            }
            MP5DB.SaveChanges();
        }
    }
}
