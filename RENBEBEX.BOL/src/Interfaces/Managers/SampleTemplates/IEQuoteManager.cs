/*
 * Async contract for e-quotes: list them, read, update and recheck them by id, add one from a file
 * id, and import one against a data source. In every method except GetAllAsync, UserPrincipalities
 * comes first.
 */
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;

public interface IEQuoteManager
{
    Task<IEnumerable<EQuoteListItem>> GetAllAsync();

    Task<EQuote> GetAsync(UserPrincipalities userPrincipalities, int id);

    Task<int> UpdateAsync(UserPrincipalities userPrincipalities, EQuote eQuote);

    /// <summary>
    /// Takes a file id rather than an EQuote and returns an int.
    /// </summary>
    Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId);

    /// <summary>
    /// Returns the EQuote itself, not just a status.
    /// </summary>
    Task<EQuote> RecheckAsync(UserPrincipalities userPrincipalities, int id);

    /// <summary>
    /// Needs both the quote id and a data source id.
    /// </summary>
    Task<EQuote> ImportAsync(UserPrincipalities userPrincipalities, int id, int dataSourceId);
}
