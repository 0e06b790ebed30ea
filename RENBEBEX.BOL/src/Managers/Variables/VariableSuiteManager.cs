/*
 * Reads and maintains variable suites: their records, the variables each suite holds, sample point
 * group assignments, and an object log entry for each add, change, restore and delete. Reads
 * enrich the repository result by filling variable ids, child lists or the updating user's name,
 * or by marking names with the suite's status and sorting. Writes save the suite row first, then
 * bring its variable membership in line through the associated object update service, then log. If
 * the save throws, no log entry is written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.VariableSuites;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Variables;

public class VariableSuiteManager : IVariableSuiteManager
{
    private readonly IVariableSuiteRepository _variableSuiteRepository;
    private readonly IUsersRepository _usersRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IVariableSuiteVariableRepository _variableSuiteVariableRepository;
    private readonly ITranslationService _translationService;
    private readonly IVariableRepository _variableRepository;

    public VariableSuiteManager(IVariableSuiteRepository variableSuiteRepository,
        IUsersRepository usersRepository,
        IObjectLogRepository objectLogRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        IVariableSuiteVariableRepository variableSuiteVariableRepository,
        ITranslationService translationService,
        IVariableRepository variableRepository)
    {
        _variableSuiteRepository = variableSuiteRepository;
        _usersRepository = usersRepository;
        _objectLogRepository = objectLogRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _variableSuiteVariableRepository = variableSuiteVariableRepository;
        _translationService = translationService;
        _variableRepository = variableRepository;
    }

    /// <summary>
    /// Variable ids are loaded only when the suite exists. A missing suite is returned as null with
    /// no second query, and the ids are appended to whatever VariableIds already holds.
    /// </summary>
    public async Task<VariableSuite> GetAsync(int variableSuiteId)
    {
        var variableSuite = await _variableSuiteRepository.GetAsync(variableSuiteId).ConfigureAwait(false);
        if (variableSuite != null)
        {
            variableSuite.VariableIds.AddRange(await _variableSuiteVariableRepository.GetVariablesBySuiteIdAsync(variableSuiteId).ConfigureAwait(false));
        }
        return variableSuite;
    }

    /// <summary>
    /// Each name gets the suite's status applied through the shared extension before sorting, so
    /// the order follows the marked LongName, not the stored one.
    /// </summary>
    public async Task<IEnumerable<VariableSuite>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
    {
        var result = await _variableSuiteRepository.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);

        foreach (var suite in result)
        {
            suite.ShortName = suite.ShortName.ApplyStatusToName(suite.Status, _translationService);
            suite.LongName = suite.LongName.ApplyStatusToName(suite.Status, _translationService);
        }

        return result.OrderBy(s => s.LongName).AsEnumerable();
    }

    /// <summary>
    /// Reads through the variable repository rather than the membership repository used by
    /// GetAsync, so it returns variable records instead of ids.
    /// </summary>
    public Task<IEnumerable<Domain.Variables.Variable>> GetVariablesForAsync(int suiteId)
    {
        return _variableRepository.GetForSuiteAsync(suiteId);
    }

    /// <summary>
    /// One membership query per suite follows the list query, so ten suites cost eleven repository
    /// calls. Each suite's Id is cast to int for that query.
    /// </summary>
    public async Task<IEnumerable<EntityNamePairWithChildren>> GetAllAsync()
    {
        var suites = await _variableSuiteRepository.GetAllAsync().ConfigureAwait(false);
        foreach (var suite in suites)
        {
            suite.Children.AddRange(await _variableSuiteVariableRepository.GetVariablesBySuiteIdAsync((int)suite.Id).ConfigureAwait(false));
        }
        return suites;
    }

    /// <summary>
    /// Only the updating user's name is filled here; unlike GetAsync, variable ids are not loaded.
    /// A user that cannot be found leaves UpdateUserName empty rather than null.
    /// </summary>
    public async Task<VariableSuite> GetByNameAsync(string name)
    {
        var variableSuite = await _variableSuiteRepository.GetByNameAsync(name).ConfigureAwait(false);
        if (variableSuite != null)
        {
            var user = await _usersRepository.GetByIdAsync(variableSuite.UpdateUserId).ConfigureAwait(false);
            variableSuite.UpdateUserName = user?.Name ?? string.Empty;
        }
        return variableSuite;
    }

    public Task<IEnumerable<VariableSuiteListItem>> GetDeletedAsync()
    {
        return _variableSuiteRepository.GetDeletedAsync();
    }

    /// <summary>
    /// The new Id must be set on the suite before UpdateVariablesAsync, which reads
    /// variableSuite.Id to load and change the membership of the suite just created.
    /// </summary>
    public async Task<int> AddAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities, bool updateSelections)
    {
        variableSuite.Id = await _variableSuiteRepository.AddAsync(variableSuite, userPrincipalities).ConfigureAwait(false);
        await UpdateVariablesAsync(variableSuite, updateSelections, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.VariableSuite, variableSuite.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
        return variableSuite.Id;
    }

    /// <summary>
    /// Follows the same sequence as AddAsync and logs it as Changed. The value returned is the Id
    /// the caller passed in.
    /// </summary>
    public async Task<int> UpdateAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities, bool updateSelections)
    {
        await _variableSuiteRepository.UpdateAsync(variableSuite, userPrincipalities).ConfigureAwait(false);
        await UpdateVariablesAsync(variableSuite, updateSelections, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.VariableSuite, variableSuite.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        return variableSuite.Id;
    }

    /// <summary>
    /// Changes the stored row first and logs afterward, without touching variable membership;
    /// DeleteAsync does the same.
    /// </summary>
    public async Task RestoreAsync(int variableSuiteId, UserPrincipalities userPrincipalities)
    {
        await _variableSuiteRepository.RestoreAsync(variableSuiteId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.VariableSuite, variableSuiteId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
    }

    public async Task DeleteAsync(int variableSuiteId, UserPrincipalities userPrincipalities)
    {
        await _variableSuiteRepository.DeleteAsync(variableSuiteId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.VariableSuite, variableSuiteId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
    }

    public Task<IEnumerable<Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int variableSuiteId)
    {
        return _variableSuiteRepository.GetAssociationsAsync(variableSuiteId);
    }

    /// <summary>
    /// Brings the group's assigned suites in line with suiteIds. The repository returns pairs whose
    /// Key is the suite id, and the identity selector x =&gt; x makes each id its own match key.
    /// The update callback does nothing because an int id carries no other data to change, so only
    /// assign and unassign calls reach the repository.
    /// </summary>
    public async Task UpdateSamplePointGroupAssignmentsAsync(int groupId, IEnumerable<int> suiteIds)
    {
        var existingSuiteIds = await _variableSuiteRepository.GetAssignedSuitesForGroupAsync(groupId).ConfigureAwait(false);
        async Task AssociateMethod(int item) => await _variableSuiteRepository.AssignSuiteToGroupAsync(groupId, item);
        Task UpdateMethod(int updated, int existing) => Task.CompletedTask;
        async Task DisassociateMethod(int item) => await _variableSuiteRepository.UnassignSuiteFromGroupAsync(groupId, item);
        await _associatedObjectUpdateService.UpdateAsync(x => x, existingSuiteIds.Select(x => x.Key), suiteIds, AssociateMethod, UpdateMethod, DisassociateMethod).ConfigureAwait(false);
    }

    /// <summary>
    /// Shared by AddAsync and UpdateAsync. The current membership read from the repository is
    /// handed, together with variableSuite.VariableIds, to the update service. updateSelections and
    /// the user are passed on to each add and remove call.
    /// </summary>
    private async Task UpdateVariablesAsync(VariableSuite variableSuite, bool updateSelections, UserPrincipalities userPrincipalities)
    {
        var existingVariableIds = await _variableSuiteVariableRepository.GetVariablesBySuiteIdAsync(variableSuite.Id).ConfigureAwait(false);
        async Task AssociateMethod(int item) => await _variableSuiteVariableRepository.AddVariableToSuiteAsync(item, variableSuite.Id, updateSelections, userPrincipalities);
        Task UpdateMethod(int updated, int existing) => Task.CompletedTask;
        async Task DisassociateMethod(int item) => await _variableSuiteVariableRepository.RemoveVariableFromSuiteAsync(item, variableSuite.Id, updateSelections, userPrincipalities);
        await _associatedObjectUpdateService.UpdateAsync(x => x, existingVariableIds, variableSuite.VariableIds, AssociateMethod, UpdateMethod, DisassociateMethod).ConfigureAwait(false);
    }
}
