/*
 * Contract for variables: lookups, data entry, suites, selections, dropdown options,
 * duplicate-name checks, associations, and resolving unknown names.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using VariableOption = RENBEBEX.BOL.Domain.Variables.VariableOption;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;

public interface IVariableRepository
{
	Task<Variable?> GetByIdAsync(int variableId);

	/// <summary>
	/// Both the list and its result may be null.
	/// </summary>
	Task<List<Variable>?> GetAllVariablesAsync();

	/// <summary>
	/// sampleDate and showAllVariables are passed with the selection and sample point.
	/// </summary>
	Task<IEnumerable<VariableForDataEntry>> GetForDataEntryAsync(UserPrincipalities userPrincipalities, int selectionId, int samplePointId, DateTime sampleDate, bool showAllVariables);

	Task<IEnumerable<int>> GetInSuiteForUserAsync(UserPrincipalities userPrincipalities, int suiteId);

	Task<IEnumerable<OrderedItem>> GetForSelectionAsync(int selectionId);

	Task<IEnumerable<Variable>> GetForSuiteAsync(int suiteId);

	/// <summary>
	/// Both add and update return an int.
	/// </summary>
	Task<int> UpdateAsync(Variable variableToSave, UserPrincipalities userPrincipalities);

	Task<int> AddAsync(Variable variableToSave, UserPrincipalities userPrincipalities);

	/// <summary>
	/// Archive, delete and restore are separate calls, and each takes principalities.
	/// </summary>
	Task ArchiveAsync(int variableId, UserPrincipalities userPrincipalities);

	Task DeleteAsync(int variableId, UserPrincipalities userPrincipalities);

	Task RestoreAsync(int variableId, UserPrincipalities userPrincipalities);

	/// <summary>
	/// Returns deleted variables as list items, and GetArchivedAsync does the same for archived
	/// ones.
	/// </summary>
	Task<IEnumerable<VariableListItem>> GetDeletedAsync();

	Task<IEnumerable<VariableListItem>> GetArchivedAsync();
	Task<IEnumerable<VariableShort>> GetAllAsync();
	
	Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);

	/// <summary>
	/// Both suite-id arguments are strings, not int collections.
	/// </summary>
	Task<IEnumerable<VariableSuiteVariableShortForSearch>> InSuitesExcludingThoseInOtherSuitesAsync(string suiteIds, string excludeVariablesInSuiteIds);

	/// <summary>
	/// Options for a visit record are read in a given culture.
	/// </summary>
	Task<IEnumerable<VariableOption>> GetVariableOptionsForVisitRecordAsync(int visitRecordId, string culture);

	/// <summary>
	/// Removes all dropdown options; AddDropdownOptionAsync adds one option per call.
	/// </summary>
	Task DeleteDropdownOptionsAsync(int variableId);

	Task AddDropdownOptionAsync(int variableId, string variableDropdownOption);
	Task<IEnumerable<VariableOption>> GetVariableOptionsAsync(int variableId);

	/// <summary>
	/// This culture overload returns string pairs, not VariableOption objects.
	/// </summary>
	Task<IEnumerable<KeyValuePair<string, string>>> GetVariableOptionsAsync(
		int variableId,
		string culture);

	/// <summary>
	/// clearExisting controls whether the selection's current variables are cleared before saving.
	/// </summary>
	Task SaveForSelectionAsync(int selectionId, IEnumerable<int> variableIds, bool clearExisting, UserPrincipalities userPrincipalities);

	/// <summary>
	/// Returns a list of DuplicateEntity values; autoImportId, unitId and variableId are all
	/// optional.
	/// </summary>
	Task<List<DuplicateEntity>> CheckVariableNameAsync(string name, int? autoImportId, int? unitId, int? variableId);

	Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int variableId);

	/// <summary>
	/// First of three ResolveAsync overloads taking a name and an optional variable id; the later
	/// ones add a batch id, or sample and lab references with a sample point id.
	/// </summary>
	Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? variableId);

	Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? variableId, int batchId);
	/// <summary>
	/// Checks a name and returns a bool.
	/// </summary>
	Task<bool> ValidateResolutionAsync(string name);

	/// <summary>
	/// Filters the user's variables by a StatusFilter value.
	/// </summary>
	Task<IEnumerable<Variable>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);

	Task<IEnumerable<EntityNamePair>> GetInSelectionAsync(int selectionId);

	/// <summary>
	/// The sample and lab references may be null, while samplePointId is required.
	/// </summary>
	Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? variableId, string? sampleReference, int samplePointId, string? labReference);
}
