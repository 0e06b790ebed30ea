using RENBEBEX.BOL.ClientData.Importer;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    /// <summary>
    /// Runs and reads import batches by ID.
    /// </summary>
    public interface IBatchManager
    {
        ImportationSummary ProcessBatch(int batchId);

        ImportBatch GetBatch(int batchId);

        void RemoveFromImportProcessor(int batchId);
    }
}
