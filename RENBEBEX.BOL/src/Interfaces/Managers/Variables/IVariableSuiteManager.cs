/*
 * Declares the asynchronous contract for variable suites. Add, update, delete and restore take
 * UserPrincipalities, and suites can be looked up by id or name. It also lists all and deleted
 * suites, associations, the variables in a suite and a status-filtered list per user, and sets
 * sample point group assignments. AddAsync and UpdateAsync return an int and take an
 * updateSelections flag.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.VariableSuites;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Managers.Variables
{
    public interface IVariableSuiteManager
    {
        Task<int> AddAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities, bool updateSelections);

        Task DeleteAsync(int variableSuiteId, UserPrincipalities userPrincipalities);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int variableSuiteId);

        Task<VariableSuite> GetAsync(int variableSuiteId);

        /// <summary>
        /// The result is nullable, unlike GetAsync by id, so a lookup by name may yield null.
        /// </summary>
        Task<VariableSuite?> GetByNameAsync(string name);

        Task<IEnumerable<EntityNamePairWithChildren>> GetAllAsync();

        Task<IEnumerable<VariableSuiteListItem>> GetDeletedAsync();

        Task RestoreAsync(int variableSuiteId, UserPrincipalities userPrincipalities);

        Task<int> UpdateAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities, bool updateSelections);

        Task<IEnumerable<Variable>> GetVariablesForAsync(int suiteId);

        Task<IEnumerable<VariableSuite>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Takes one group id and a collection of suite ids together in one call.
        /// </summary>
        Task UpdateSamplePointGroupAssignmentsAsync(int groupId, IEnumerable<int> suiteIds);
    }
}
