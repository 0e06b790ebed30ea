using RENBEBEX.BOL.ClientData.Importer;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    /// <summary>
    /// Runs and reads import batches by ID.
    /// Contract for processing an imported batch and taking it out of the import processor.
    /// </summary>
    public interface IBatchManager
    {
        /// <summary>
        /// Returns a summary of the import for the given batch.
        /// </summary>
        ImportationSummary ProcessBatch(int batchId);

        ImportBatch GetBatch(int batchId);

        void RemoveFromImportProcessor(int batchId);
    }
}
