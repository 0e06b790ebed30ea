/*
 * Wraps an import-processor batch repository to run, read and remove import batches. ProcessBatch
 * asks the repository to process the batch, then rereads it for its committed and rejected counts,
 * and sums cell counts over the batch's data tables into a summary. GetBatch maps the repository's
 * batch into an ImportBatch, answering IDs 0 and -1 without a repository call. The manager keeps
 * no state beyond the injected repository.
 */
using System;
using RENBEBEX.BOL.ClientData.Importer;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporter;

namespace RENBEBEX.BOL.Managers
{
    public class BatchManager : IBatchManager
    {
        private readonly IImportProcessorBatchRepository _batchRepository;

        public BatchManager(IImportProcessorBatchRepository batchRepository)
        {
            _batchRepository = batchRepository;
        }

        public ImportationSummary ProcessBatch(int batchId)
        {
            var importationSummary = new ImportationSummary();
            // Called before the reads below, so they take place after processing.
            _batchRepository.ProcessData(batchId);
            var batch = _batchRepository.GetBatch(batchId);
            // Null counts from the repository become 0.
            importationSummary.lProcessCommitted = batch.lProcessCommitted.GetValueOrDefault(0);
            importationSummary.lProcessRejected = batch.lProcessRejected.GetValueOrDefault(0);

            var tables = _batchRepository.DataTables_GetDetails(batchId);

            // Sums over every table; for example, tables with 3 and 5 pending cells add 8 to
            // lPendingCount. An empty table list leaves the four totals at the values a new
            // summary holds.
            for (var i = 0; i <= tables.Count - 1; i++)
            {
                var table = tables[i];
                importationSummary.lPendingCount = importationSummary.lPendingCount + table.lPendingCells;
                importationSummary.lCommitedCount = importationSummary.lCommitedCount + table.lCommitedCells;
                importationSummary.lRejectedCount = importationSummary.lRejectedCount + table.lRejectedCells;
                importationSummary.lUnresolvedDataCells = importationSummary.lUnresolvedDataCells + table.lUnresolvedDataCells;
            }
            return importationSummary;
        }

        public ImportBatch GetBatch(int batchId)
        {
            ImportBatch importBatch = null;
            // IDs 0 and -1 return a placeholder whose statusid echoes the ID and whose status is
            // empty.
            if (batchId == 0 || batchId == -1)
                return new ImportBatch { statusid = batchId, status = "" };

            var lNewBatch = _batchRepository.GetBatch(batchId);
            // When the repository returns null, the method returns null.
            if (lNewBatch != null)
            {
                // A null batch ID maps to 0 and a missing added date to the current local time;
                // status is the status ID's text, empty when null, and the origin and file-link
                // fields get fixed defaults.
                importBatch = new ImportBatch
                {
                    id = lNewBatch.lBatchID.GetValueOrDefault(0),
                    filename = lNewBatch.sFileName,
                    dtDate = lNewBatch.dtAdded.HasValue ? lNewBatch.dtAdded.GetValueOrDefault() : DateTime.Now,
                    status = lNewBatch.lImportStatusID.ToString(),
                    statusid = lNewBatch.lImportStatusID.HasValue ? (long?)lNewBatch.lImportStatusID.GetValueOrDefault(0) : null,
                    importorigin = "",
                    EmbeddedFileId = 0,
                    FileLinked = 0
                };
            }

            return importBatch;
        }

        public void RemoveFromImportProcessor(int batchId)
        {
            _batchRepository.RemoveFromImportProcessor(batchId);
        }
    }
}
