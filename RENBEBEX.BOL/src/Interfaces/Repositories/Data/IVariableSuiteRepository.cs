/*
 * Declares the data contract for variable suites. It covers listing suites for a user or in full,
 * reading one suite's detail, saving and updating, removing and adding its variable links, and
 * deleting and restoring. It also covers assigning suites to sample point groups and to
 * selections. Every member returns a Task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Domain.VariableSuite;
using RENBEBEX.BOL.Domain.VariableSuites;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IVariableSuiteRepository
    {
        Task<IEnumerable<VariableSuite>> GetForUserAsync(UserPrincipalities userPrincipalities);
        Task<List<VariableSuite>> GetVariableSuitesAsync();
        Task<VariableSuiteDetail> GetVariableSuiteByIdAsync(int id);
        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);
        Task<IEnumerable<int>> GetDerivedForSelectionAsync(int selectionId);
        /// <summary>
        /// Returns an int, while UpdateVariableSuiteAsync takes the same VariableSuiteDetail and
        /// returns a bool.
        /// </summary>
        Task<int> SaveVariableSuiteAsync(VariableSuiteDetail variableSuite);
        Task<bool> UpdateVariableSuiteAsync(VariableSuiteDetail variableSuite);
        /// <summary>
        /// Takes only the suite id, whereas AddSuiteVariableLinksAsync takes the suite id plus an
        /// array of variable ids.
        /// </summary>
        Task<bool> RemoveSuiteVariablesAsync(int id);
        Task<bool> AddSuiteVariableLinksAsync(int suiteId, int[] variableIds);
        /// <summary>
        /// Returns a plain Task, unlike RestoreAsync, which returns a bool.
        /// </summary>
        Task DeleteAsync(int id, int updateUserId);
        Task<bool> RestoreAsync(string type, int updateUserId, int id);
        Task<List<DeleteVariable>> GetDeletedVariableSuitesAsync();
        /// <summary>
        /// Assigned and unassigned suites for a group both come back as id–name pairs.
        /// </summary>
        Task<List<KeyValuePair<int, string>>> GetAssignedSuitesForGroupAsync(int groupId);
        Task<List<KeyValuePair<int, string>>> GetUnassignedSuitesForGroupAsync(int groupId);
        Task UnassignSuiteFromGroupAsync(int samplePointGroupId, int variableSuiteId);
        Task AssignSuiteToGroupAsync(int samplePointGroupId, int variableSuiteId);
        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> suiteIds, bool clearExisting);
    }
}
