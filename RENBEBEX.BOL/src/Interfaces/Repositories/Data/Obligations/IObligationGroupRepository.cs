/*
 * Manages obligation groups: adding, updating, deleting, reading by id or name, and listing them.
 * It also maintains each group's obligation membership. Only the full group listing takes a
 * UserPrincipalities.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    public interface IObligationGroupRepository
    {
        Task<int> AddAsync(ObligationGroup obligationGroup);
        /// <summary>
        /// Saves the whole collection of obligation ids for a group in one call and reports the
        /// outcome as a bool.
        /// </summary>
        Task<bool> SaveObligationsForAsync(int obligationGroupId, ICollection<int> obligationIds);
        Task<IEnumerable<ObligationGroup>> GetObligationGroupsAsync(UserPrincipalities userPrincipalities);
        Task<IEnumerable<ObligationGroup>> GetObligationGroupsForObligationAsync(int obligationId);
        Task<ObligationGroup> GetObligationGroupByIdAsync(int id);
        Task<IEnumerable<Obligation>> GetObligationsForAsync(int id);
        Task<int> UpdateAsync(ObligationGroup obligationGroup);
        Task<bool> CheckForUngroupedAsync();
        Task DeleteAsync(int id);
        /// <summary>
        /// Removes one obligation from every group it belongs to, keyed by obligation id alone.
        /// </summary>
        Task<bool> RemoveObligationFromGroupsAsync(int obligationId);
        Task<ObligationGroup> GetByNameAsync(string name);
    }
}
