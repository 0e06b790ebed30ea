/*
 * Coordinates a variable's persistence across repositories and managers. Add and update write the
 * core record first, and the id the repository gives back feeds the later steps. Those steps store
 * aliases, suite memberships, associated documents and dropdown options, and then log the action.
 * Reads work the other way, building a variable from its record plus aliases, suite ids,
 * documents, options and the last updater's name. Archive, restore and delete each pair one
 * repository call with a log entry of the matching type.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using VariableType = RENBEBEX.BOL.Domain.Enums.Variables.VariableType;

namespace RENBEBEX.BOL.Managers.Variables;

public class VariableManager : IVariableManager
{
    private readonly IVariableRepository _variableRepository;
    private readonly IUsersRepository _usersRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

    private readonly IAliasManager _aliasManager;
    private readonly IDocumentManager _documentManager;

    private readonly IVariableSuiteRepository _variableSuiteRepository;
    private readonly IVariableSuiteVariableRepository _variableSuiteVariableRepository;
    private readonly ITranslationService _translationService;

    public VariableManager(
        IVariableRepository variableRepository,
        IUsersRepository usersRepository,
        IObjectLogRepository objectLogRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        IAliasManager aliasManager,
        IDocumentManager documentManager,
        IVariableSuiteRepository variableSuiteRepository,
        IVariableSuiteVariableRepository variableSuiteVariableRepository,
        ITranslationService translationService)
    {
        _variableRepository = variableRepository;
        _usersRepository = usersRepository;
        _objectLogRepository = objectLogRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _aliasManager = aliasManager;
        _documentManager = documentManager;
        _variableSuiteRepository = variableSuiteRepository;
        _variableSuiteVariableRepository = variableSuiteVariableRepository;
        _translationService = translationService;
    }

    /// <summary>
    /// The repository returns name matches within the unit. Any match carrying the edited
    /// variable's own id is dropped, so the result is the first other entity with that name, or
    /// null. With variableId null, no match is excluded.
    /// </summary>
    public async Task<DuplicateEntity?> CheckNameWithUnitAsync(string name, int? unitId, int? variableId)
    {
        var result = await _variableRepository.CheckVariableNameAsync(name, null, unitId, variableId)
            .ConfigureAwait(false);

        return result.Where(x => x.ID != variableId)
            .FirstOrDefault();
    }

    public async Task<int> AddAsync(Variable variable, UserPrincipalities userPrincipalities, bool updateSelectionsEtc)
    {
        // Any incoming id is cleared before the insert. The id the repository returns then
        // replaces it, so the aliases, suites, documents, options and log entry below all attach
        // to the new record.
        variable.Id = 0;

        variable.Id = await _variableRepository.AddAsync(variable, userPrincipalities)
            .ConfigureAwait(false);

        // A deferred query over Documents; it is only enumerated when the document manager reads
        // it.
        var documentIds = variable.Documents.Select(document => document.Id);

        await _aliasManager.UpdateAsync(ObjectType.Variable, variable.Id, variable.Aliases, userPrincipalities)
            .ConfigureAwait(false);

        // updateSelectionsEtc is passed unchanged to every suite add or remove.
        await UpdateVariableSuitesAsync(variable.Id, variable.SuiteIds, updateSelectionsEtc, userPrincipalities)
            .ConfigureAwait(false);

        await _documentManager.AddAssociatedDocumentsAsync(documentIds, variable.Id, ObjectType.Variable)
            .ConfigureAwait(false);

        await UpdateOptionsAsync(variable)
            .ConfigureAwait(false);

        // The creation entry is written only after all associated data has been stored.
        await _objectLogRepository.AddAsync(ObjectType.Variable, variable.Id, LogEntryType.CreatedManually, userPrincipalities)
            .ConfigureAwait(false);

        return variable.Id;
    }

    public async Task DeleteAsync(int variableId, UserPrincipalities userPrincipalities)
    {
        await _variableRepository.DeleteAsync(variableId, userPrincipalities)
            .ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.Variable, variableId, LogEntryType.Deleted, userPrincipalities)
            .ConfigureAwait(false);
    }

    public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int variableId)
    {
        return _variableRepository.GetAssociationsAsync(variableId);
    }

    public async Task ArchiveAsync(int variableId, UserPrincipalities userPrincipalities)
    {
        await _variableRepository.ArchiveAsync(variableId, userPrincipalities)
            .ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.Variable, variableId, LogEntryType.Archived, userPrincipalities)
            .ConfigureAwait(false);
    }

    public async Task RestoreAsync(int variableId, UserPrincipalities userPrincipalities)
    {
        await _variableRepository.RestoreAsync(variableId, userPrincipalities)
            .ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.Variable, variableId, LogEntryType.Restored, userPrincipalities)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Follows the same order as AddAsync but uses the document manager's update call. Suites and
    /// the log entry use the id returned by the repository, while aliases, documents and options
    /// use variable.Id.
    /// </summary>
    public async Task<int> UpdateAsync(Variable variable, UserPrincipalities userPrincipalities, bool updateSelectionsEtc)
    {
        var variableId = await _variableRepository.UpdateAsync(variable, userPrincipalities)
            .ConfigureAwait(false);

        var documentIds = variable.Documents.Select(document => document.Id);

        await _aliasManager.UpdateAsync(ObjectType.Variable, variable.Id, variable.Aliases, userPrincipalities)
            .ConfigureAwait(false);

        await UpdateVariableSuitesAsync(variableId, variable.SuiteIds, updateSelectionsEtc, userPrincipalities)
            .ConfigureAwait(false);

        await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, variable.Id, ObjectType.Variable)
            .ConfigureAwait(false);

        await UpdateOptionsAsync(variable)
            .ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.Variable, variableId, LogEntryType.Changed, userPrincipalities)
            .ConfigureAwait(false);

        return variableId;
    }

    public async Task<Variable?> GetByIdAsync(int variableId)
    {
        // Non-positive ids return null without touching the repository; an id with no record also
        // ends in null.
        if (variableId <= 0)
        {
            return null;
        }

        var variable = await _variableRepository.GetByIdAsync(variableId)
            .ConfigureAwait(false);

        if (variable != null)
        {
            // Related data is appended to the collections already on the object the repository
            // returned.
            variable.Aliases.AddRange(await _aliasManager.GetForObjectAsync(ObjectType.Variable, variable.Id)
                .ConfigureAwait(false));

            variable.SuiteIds.AddRange(await _variableSuiteRepository.GetForVariableAsync(variable.Id)
                .ConfigureAwait(false));

            var documents = await _documentManager.GetByIdAndTypeAsync(variableId, ObjectType.Variable)
                .ConfigureAwait(false);

            variable.Documents.AddRange(documents);

            // Only each option's value is kept, not the whole option row.
            variable.Options.AddRange((await _variableRepository.GetVariableOptionsAsync(variable.Id)
                .ConfigureAwait(false))!.Select(x => x.OptionValue));

            var updateUser = await _usersRepository.GetByIdAsync(variable.UpdateUserId)
                .ConfigureAwait(false);

            // If no user is found for UpdateUserId, the name is left empty rather than null.
            variable.UpdateUsername = updateUser?.Name ?? string.Empty;
        }

        return variable;
    }

    public async Task<IEnumerable<EntityNamePair>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
    {
        var variables = await _variableRepository.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities)
            .ConfigureAwait(false);

        // The projection is deferred, so names get their status markers and translations only when
        // the caller enumerates the result.
        return variables.Select(x => new EntityNamePair
        {
            Id = x.Id,
            LongName = x.LongName.ApplyStatusToName(x.Status, _translationService),
            ShortName = x.ShortName.ApplyStatusToName(x.Status, _translationService)
        });
    }

    public Task<IEnumerable<VariableListItem>> GetArchivedAsync()
    {
        return _variableRepository.GetArchivedAsync();
    }

    public Task<IEnumerable<VariableListItem>> GetDeletedAsync()
    {
        return _variableRepository.GetDeletedAsync();
    }

    public async Task<IEnumerable<VariableForDataEntry>> GetForDataEntryAsync(UserPrincipalities userPrincipalities, int selectionId, int samplePointId, DateTime sampleDate, bool showAllVariables)
    {
        var variables = await _variableRepository.GetForDataEntryAsync(userPrincipalities, selectionId, samplePointId, sampleDate, showAllVariables)
            .ConfigureAwait(false);

        // Only dropdown and multiselect variables get options. Each one needs its own sequential
        // repository call, so the cost grows with the number of such variables.
        foreach (var variable in variables.Where(x =>
                     x.VariableType == VariableType.Dropdown || x.VariableType == VariableType.Multiselect))
        {
            variable.Options.AddRange((await _variableRepository.GetVariableOptionsAsync(variable.Id)
                .ConfigureAwait(false))!);
        }

        return variables;
    }

    /// <summary>
    /// Replaces all options: every stored option is deleted, then each entry is inserted in list
    /// order, duplicates included. A null or empty list leaves the variable with none.
    /// </summary>
    private async Task UpdateOptionsAsync(Variable variable)
    {
        await _variableRepository.DeleteDropdownOptionsAsync(variable.Id)
            .ConfigureAwait(false);

        if (variable.Options != null)
        {
            foreach (var option in variable.Options)
            {
                await _variableRepository.AddDropdownOptionAsync(variable.Id, option)
                    .ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Reconciles the stored suite ids with the requested ones through the shared update service.
    /// The identity selector makes the suite id itself the match key. The update callback does
    /// nothing, since membership carries no other data. Add and remove both pass
    /// updateSelectionsEtc and the user through to the suite-variable repository.
    /// </summary>
    private async Task UpdateVariableSuitesAsync(int variableId, IEnumerable<int> suiteIds, bool updateSelectionsEtc, UserPrincipalities userPrincipalities)
    {
        var existingVariableSuiteIds = await _variableSuiteRepository.GetForVariableAsync(variableId)
            .ConfigureAwait(false);

        await _associatedObjectUpdateService.UpdateAsync(item => item, existingVariableSuiteIds, suiteIds,
            item => _variableSuiteVariableRepository.AddVariableToSuiteAsync(variableId, item, updateSelectionsEtc,
                userPrincipalities),
            (_, _) => Task.CompletedTask,
            item => _variableSuiteVariableRepository.RemoveVariableFromSuiteAsync(variableId, item, updateSelectionsEtc,
                userPrincipalities)).ConfigureAwait(false);
    }
}
