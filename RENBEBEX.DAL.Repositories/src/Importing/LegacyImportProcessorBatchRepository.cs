/*
 * Reads and updates batch records through the MP5DB context provided by its base class. Unlike the
 * other import repositories, it works synchronously and builds its Batch object directly rather
 * than through a mapper.
 */
using System.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporters;
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.DAL.Entities.Batches;
using RENBEBEX.DAL.Results.Batches;

namespace RENBEBEX.DAL.Repositories.Importing
{
    public class LegacyImportProcessorBatchRepository : baseMP5DBRepository, IImportProcessorBatchRepository
    {

        /// <summary>
        /// Returns null when the context finds no batch. Otherwise it wraps the result in a new
        /// Batch.
        /// </summary>
        public Batch GetBatch(int batchId)
        {
            Batch batch = null;

            var result = MP5DB.GetBatch(batchId);
            
            if (result != null)
            {
                batch = new Batch(result);
            }

            return batch;
        }

        /// <summary>
        /// The status is always overwritten when the batch row exists. records and discarded change
        /// their columns only when they are supplied, so a null keeps the stored value. For
        /// example, (5, status, null, 3) sets the status and lDiscarded to 3 but leaves lRecords as
        /// it was.
        /// </summary>
        public void UpdateBatchStatus(int batchId, ImportStatus importStatus, int? records = null, int? discarded = null)
        {
            var importProcessorBatch = MP5DB.tblBatches.FirstOrDefault(x => x.lBatchID == batchId);
            if (importProcessorBatch != null)
            {
                importProcessorBatch.lImportStatusID = (int?)importStatus;
                if (records != null)
                {
                    importProcessorBatch.lRecords = records.Value;
                }

                if (discarded != null)
                {
                    importProcessorBatch.lDiscarded = discarded.Value;
                }

            }
            // Runs whether or not a matching batch row was found.
            MP5DB.SaveChanges();
        }


        #region Constructor

        /// <summary>
        /// Takes no dependencies; MP5DB is set up by the base constructor.
        /// </summary>
        public LegacyImportProcessorBatchRepository() : base() { }

        #endregion

    }

  
}
