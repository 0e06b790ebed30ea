/*
 * Manages aggregates through add, get, update, delete and restore calls, plus a list of aggregate
 * frequencies. Every write takes the acting user's principalities.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface IAggregateManager
{
    Task<int> AddAsync(Aggregate aggregate, UserPrincipalities userPrincipalities);
    Task DeleteAsync(int aggregateId, UserPrincipalities userPrincipalities);
    Task<Aggregate> GetAsync(int aggregateId);
    Task<IEnumerable<AggregateFrequency>> GetFrequenciesAsync();
    Task RestoreAsync(int aggregateId, UserPrincipalities userPrincipalities);
    Task UpdateAsync(Aggregate aggregate, UserPrincipalities userPrincipalities);
}
