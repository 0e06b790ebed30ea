/*
 * Declares the data contract for variables. It covers lookups by id, suite, site, sample point,
 * selection or user, and saving, updating, archiving, deleting and restoring. It also covers
 * dropdown options. Depending on the member, lookups return full Variable objects, short forms,
 * id–name pairs or bare ids. Most members return Tasks, but the two dropdown option writers are
 * synchronous and return nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IVariableRepository
    {
        Task<Variable> GetAsync(int variableId);
        Task<Variable> GetVariableByIdAsync(int variableId);
        Task<List<Variable>> GetAllVariablesAsync();
        Task<IEnumerable<VariableShort>> GetAllVariablesWithCultureAsync();
        Task<List<Variable>> GetVariablesBySuiteIdAsync(int suiteId);
        Task<List<Variable>> GetUnSelectedVariablesBySuiteIdAsync(int suiteId);
        Task<IEnumerable<KeyValuePair<int, string>>> GetInSiteAsync(int selectionId, int siteId);
        /// <summary>
        /// Takes an array of site ids, where GetInSiteAsync takes a single siteId.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetInSitesAsync(int selectionId, int[] sites);
        Task<IEnumerable<KeyValuePair<int, string>>> GetInSamplePointAsync(int selectionId, int samplePointId);
        Task<IEnumerable<KeyValuePair<int, string>>> GetInSelectionAsync(int selectionId);
        Task<IEnumerable<int>> GetInSuiteForUserAsync(UserPrincipalities userPrincipalities, int suiteId);
        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);
        /// <summary>
        /// Returns a bool, while SaveAsync takes the same Variable type and returns an int.
        /// </summary>
        Task<bool> UpdateAsync(Variable variableToSave);
        Task<int> SaveAsync(Variable variableToSave);
        Task<bool> ArchiveAsync(int id, int updateUserId);
        Task<bool> DeleteAsync(int id, int updateUserId);
        Task<List<DeleteVariable>> GetDeletedVariablesAysnc();
        Task<List<DeleteVariable>> GetArchivedVariablesAysnc();
        Task<bool> RestoreAsync(string type, int updateUserId, int variableId);
        Task<IEnumerable<VariableShort>> GetAllAsync();
        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);
        /// <summary>
        /// Both suite id lists arrive as strings rather than int collections, so callers must pass
        /// them already formatted as text.
        /// </summary>
        Task<IEnumerable<VariableSuiteVariableShortForSearch>> InSuitesExcludingThoseInOtherSuitesAsync(string suiteIds, string excludeVariablesInSuiteIds);
        /// <summary>
        /// Overloaded below: this form takes a visit record, user, source and culture and returns
        /// domain VariableOption items.
        /// </summary>
        Task<IEnumerable<VariableOption>> GetVariableOptionsAsync(int visitRecordId, int userId, int sourceId, string culture);
        void DeleteDropdownOptions(int variableId);
        void AddDropdownOption(int variableId, string variableDropdownOption);
        /// <summary>
        /// Takes only a variable id and returns RENBEBEX.DAL entity rows instead of domain types.
        /// </summary>
        Task<IEnumerable<RENBEBEX.DAL.tblWeb_MDE_VariableOptions>> GetVariableOptionsAsync(int variableId);
        /// <summary>
        /// clearExisting has no default, so every caller must choose it explicitly.
        /// </summary>
        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> variableIds, bool clearExisting);
    }
}
