/*
 * Manages import batches: lists outstanding ones, reads a batch, its status and calculations, adds
 * and updates batches, and removes committed data.
 */
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Users;
using Batch = RENBEBEX.BOL.Domain.Batches.Batch;

namespace RENBEBEX.BOL.Interfaces.Managers.Batches;

public interface IBatchManager
{
    Task<IEnumerable<KeyValuePair<int, string>>> GetOutstandingAsync();
    Task<int> RemoveCommittedAsync(int batchId, UserPrincipalities userPrincipalities);
    /// <summary>
    /// The only synchronous member; it returns an ImportBatch from the client data importers rather
    /// than a domain Batch.
    /// </summary>
    ImportBatch GetBatchStatus(int batchId);
    Task<Batch> GetAsync(int batchId);
    Task<IEnumerable<BatchCalculation>> GetCalculationsAsync(int batchId);
    /// <summary>
    /// This overload records check details and document ids; the one below takes a whole Batch and
    /// returns an int.
    /// </summary>
    Task UpdateAsync(int batchId, bool hasBeenChecked, string checkedBy, DateTime? dateChecked, IEnumerable<int> documentIds, UserPrincipalities userPrincipalities);
    Task<int> AddAsync(UserPrincipalities userPrincipalities, Batch batch);
    Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Batch batch);
}
