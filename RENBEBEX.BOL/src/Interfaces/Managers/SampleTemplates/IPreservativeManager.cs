/*
 * Async contract for preservatives: add one by name, list them, look one up by name, and update an
 * id and name pair.
 */
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;

public interface IPreservativeManager
{
    Task AddAsync(string preservativeName,
                  UserPrincipalities userPrincipalities);

    Task<IEnumerable<Preservative>> GetAllAsync();

    /// <summary>
    /// The result is a nullable pair, so callers must handle the case where no value comes back.
    /// </summary>
    Task<KeyValuePair<int, string>?> GetByNameAsync(string preservativeName);

    /// <summary>
    /// The pair carries the int id as Key and the name as Value.
    /// </summary>
    Task UpdateAsync(KeyValuePair<int, string> preservativeType,
                     UserPrincipalities userPrincipalities);
}
