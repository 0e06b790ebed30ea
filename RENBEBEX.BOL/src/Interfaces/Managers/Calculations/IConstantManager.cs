/*
 * Manages constants: add, list all, get by id or by name, and update; there is no delete or
 * restore call.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface IConstantManager
{
    Task<int> AddAsync(Constant constant, UserPrincipalities userPrincipalities);
    Task<IEnumerable<Constant>> GetAllAsync();
    Task<Constant> GetAsync(int constantId);
    /// <summary>
    /// The result is nullable, so an unknown name can give null.
    /// </summary>
    Task<Constant?> GetByNameAsync(string name);
    Task UpdateAsync(Constant constant, UserPrincipalities userPrincipalities);
}
