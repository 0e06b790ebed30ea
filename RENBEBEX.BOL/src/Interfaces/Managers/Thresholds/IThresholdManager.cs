/*
 * Declares threshold reads by ID or name and the add, update, delete and restore writes. Each
 * write takes the acting UserPrincipalities as its first argument, and add and update return an
 * integer. GetDeletedAsync lists removed thresholds for the user as pairs, and
 * GetAssociationsAsync lists linked objects.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Thresholds
{
    public interface IThresholdManager
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities);

        Task<Threshold> GetAsync(int thresholdId);

        Task<Threshold> GetByNameAsync(string name);

        Task<int> AddAsync(UserPrincipalities userPrincipalities, Threshold threshold);

        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Threshold threshold);

        Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdId);

        Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdId);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdId);
    }
}
