/*
 * Persists aggregate calculations. It adds, updates, deletes and restores them with the acting
 * user's UserPrincipalities. It also looks them up by id or by name, and lists active and deleted
 * ones.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface IAggregateRepository
    {
        /// <summary>
        /// The frequency byte here is the type GetFrequencyAsync returns.
        /// </summary>
        Task<int> AddAsync(Aggregate aggregate, byte frequency, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int aggregateId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// excludeInactive chooses whether inactive aggregates are left out of the list.
        /// </summary>
        Task<IEnumerable<CalculationListItem>> GetAllAsync(bool excludeInactive);

        Task<Aggregate> GetAsync(int aggregateId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

        /// <summary>
        /// Finds an existing aggregate with the given name, returned as a DuplicateEntity.
        /// </summary>
        Task<DuplicateEntity> GetDuplicateByNameAsync(string name);

        Task<IEnumerable<AggregateFrequency>> GetFrequenciesAsync();

        /// <summary>
        /// Turns a frequencyId and an optional startId into the frequency byte that AddAsync and
        /// UpdateAsync take.
        /// </summary>
        Task<byte> GetFrequencyAsync(int frequencyId, int? startId);

        Task RestoreAsync(int aggregateId, UserPrincipalities userPrincipalities);

        Task UpdateAsync(Aggregate aggregate, byte frequency, UserPrincipalities userPrincipalities);
    }
}
