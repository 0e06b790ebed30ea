/*
 * Declares the storage contract for variable suites. It covers listing and fetching suites,
 * finding suite ids linked to a selection or a variable, and writes that carry the caller's
 * UserPrincipalities. It also covers assigning suites to sample point groups. DeleteAsync is
 * paired with GetDeletedAsync and RestoreAsync.
 */
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.VariableSuites;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Variables
{
    public interface IVariableSuiteRepository
    {
        Task<IEnumerable<EntityNamePairWithChildren>> GetAllAsync();
        /// <summary>
        /// The nullable return means callers must handle a null result for an id that yields no
        /// suite.
        /// </summary>
        Task<VariableSuite?> GetAsync(int id);
        /// <summary>
        /// These three lookups return only suite ids, not suites, so callers needing details must
        /// fetch each one with GetAsync.
        /// </summary>
        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);
        Task<IEnumerable<int>> GetForVariableAsync(int variableId);
        Task<IEnumerable<int>> GetDerivedForSelectionAsync(int selectionId);
        /// <summary>
        /// AddAsync returns an int while UpdateAsync returns nothing, so any value produced by the
        /// insert is only available here.
        /// </summary>
        Task<int> AddAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities);
        Task UpdateAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities);
        Task DeleteAsync(int id, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Unlike DeleteAsync, restoring reports a bool result back to the caller.
        /// </summary>
        Task<bool> RestoreAsync(int id, UserPrincipalities userPrincipalities);
        Task<IEnumerable<VariableSuiteListItem>> GetDeletedAsync();
        /// <summary>
        /// Both group lookups return a concrete List of id/name pairs rather than an IEnumerable,
        /// so callers can index or add to the result.
        /// </summary>
        Task<List<KeyValuePair<int, string>>> GetAssignedSuitesForGroupAsync(int groupId);
        Task<List<KeyValuePair<int, string>>> GetUnassignedSuitesForGroupAsync(int groupId);
        /// <summary>
        /// The group id comes before the suite id in both assignment calls, so swapping the two int
        /// arguments compiles without error.
        /// </summary>
        Task UnassignSuiteFromGroupAsync(int samplePointGroupId, int variableSuiteId);
        Task AssignSuiteToGroupAsync(int samplePointGroupId, int variableSuiteId);
        /// <summary>
        /// Saves a whole set of suite ids for one selection in a single call. Whether existing
        /// links are kept is governed by clearExisting.
        /// </summary>
        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> suiteIds, bool clearExisting, UserPrincipalities userPrincipalities);
        Task<VariableSuite?> GetByNameAsync(string name);
        Task<IEnumerable<BOL.Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int variableSuiteId);
        /// <summary>
        /// Filters by a StatusFilter value and by the caller's principalities together.
        /// </summary>
        Task<IEnumerable<VariableSuite>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);
    }
}
