/*
 * Manages calculation suites through add, get, detailed listing, update, delete and restore calls;
 * writes take the acting user's principalities.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface ICalculationSuiteManager
{
    Task<int> AddAsync(CalculationSuite calculationSuite, UserPrincipalities userPrincipalities);
    /// <summary>
    /// The only call here that returns several suites rather than one.
    /// </summary>
    Task<IEnumerable<CalculationSuite>> GetAllDetailedAsync();
    Task DeleteAsync(int calculationSuiteId, UserPrincipalities userPrincipalities);
    Task<CalculationSuite> GetAsync(int calculationSuiteId);
    Task RestoreAsync(int calculationSuiteId, UserPrincipalities userPrincipalities);
    Task UpdateAsync(CalculationSuite calculationSuite, UserPrincipalities userPrincipalities);
}
