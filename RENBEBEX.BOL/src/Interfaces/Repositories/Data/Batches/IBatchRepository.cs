/*
 * Stores and reads import batches. Add and update take a Batch, an updateProcessed flag and the
 * acting user's UserPrincipalities, and return an int. The other members look up a batch, list
 * outstanding ones as int/string pairs, count records moved to a new batch, commit by hand and
 * read the batch's calculations.
 */
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Batches
{
    public interface IBatchRepository
    {
        Task CheckVisitDataAsync(int batchId);

        Task<int> AddAsync(Batch batch, bool updateProcessed, UserPrincipalities userPrincipalities);

        Task<int> UpdateAsync(Batch batch, bool updateProcessed, UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetOutstandingAsync();

        Task<Batch> GetAsync(int batchId);

        Task<int> GetRecordsMovedToNewBatchAsync(int batchId);

        /// <summary>
        /// commitDuplicates is passed to the commit, and the outcome comes back as CommitDetails.
        /// </summary>
        Task<CommitDetails> ManualCommitAsync(int batchId, UserPrincipalities userPrincipalities, bool commitDuplicates);

        Task<IEnumerable<BatchCalculation>> GetCalculationsAsync(int batchId);
    }
}
