using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
    /// <summary>
    /// Handles the life of obligations: lookups, saving, deletion and restore.
    /// </summary>
    public interface IObligationManager
    {
        Task<List<Obligation>> GetObligationsAsync(UserPrincipalities userPrincipalities);

        Task<Obligation> GetAsync(int obligationId);

        /// <summary>
        /// The obligation as flat filter rows, one per condition (one row with no condition when it
        /// has none); empty when the user may not see it.
        /// </summary>
        Task<IEnumerable<FilteredObligation>> GetObligationWithFilterAsync(UserPrincipalities userPrincipalities, int obligationId);

        /// <summary>
        /// Every obligation the user may see as flat filter rows, repeated under each of its groups
        /// (ObligationGroupName).
        /// </summary>
        Task<IEnumerable<FilteredObligation>> GetObligationsWithFilterAsync(UserPrincipalities userPrincipalities);

        Task DeleteAsync(int obligationId, UserPrincipalities userPrincipalities);

        Task<List<Obligation>> GetObligationsByGroupIdAsync(int groupId);

        /// <summary>
        /// Saves the groups an obligation belongs to; id is the obligation.
        /// </summary>
        Task<bool> SaveObligationGroupsAsync(IEnumerable<int> groups, int id);

        Task RestoreAsync(int obligationId, UserPrincipalities userPrincipalities);

		Task<int> AddAsync(Obligation obligation, UserPrincipalities userPrincipalities);

		Task<int> UpdateAsync(Obligation obligation, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Checks a name against other obligations, leaving out the obligation given by
        /// obligationId.
        /// </summary>
        Task<DuplicateEntity> ValidateNameAsync(string name, int obligationId);
    }
}
