/*
 * Manages threshold rules on top of a set of repositories, keeping no state of its own between
 * calls. Adding or updating a rule saves the rule row and then rewrites its variable, data source,
 * sample type, data qualifier, filter list item and sample point rows. It then resyncs the rule's
 * levels and instances and logs the change. Add, update, delete, restore and table saves each run
 * a breach check on the rule's threshold after their writes. Reads either rebuild a rule from its
 * association rows or build a table whose sample point and variable scope falls back from the rule
 * to its threshold. For FixedList comparisons, sample points that enter or leave the rule's
 * coverage are passed to a list sync.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Thresholds;

/// <summary>
/// Represents threshold database method invoker.
/// </summary>
public class ThresholdRuleManager : IThresholdRuleManager
{
    private readonly IThresholdRuleRepository _thresholdRuleRepository;
    private readonly IUsersRepository _usersRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IThresholdRuleVariableRepository _thresholdRuleVariableRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IThresholdRuleDataSourceRepository _thresholdRuleDataSourceRepository;
    private readonly IThresholdRuleSampleTypeRepository _thresholdRuleSampleTypeRepository;
    private readonly IThresholdRuleDataQualifierRepository _thresholdRuleDataQualifierRepository;
    private readonly IThresholdRuleFilterListItemRepository _thresholdRuleFilterListItemRepository;
    private readonly IThresholdRuleSamplePointRepository _thresholdRuleSamplePointRepository;
    private readonly IThresholdRepository _thresholdRepository;
    private readonly IThresholdSamplePointRepository _thresholdSamplePointRepository;
    private readonly IThresholdVariableRepository _thresholdVariableRepository;
    private readonly IThresholdRuleTableDataRepository _thresholdRuleTableDataRepository;
    private readonly IThresholdLevelRepository _thresholdLevelRepository;
    private readonly IThresholdInstanceRepository _thresholdInstanceRepository;
    private readonly IThresholdBreachRepository _thresholdBreachRepository;


    /// <summary>
    /// Initializes a new instance of the <see cref="ThresholdRuleManager"/> class.
    /// </summary>
    /// <param name="thresholdRuleRepository"></param>
    /// <param name="usersRepository"></param>
    /// <param name="objectLogRepository"></param>
    /// <param name="thresholdRuleVariableRepository"></param>
    /// <param name="associatedObjectUpdateService"></param>
    /// <param name="thresholdRuleDataSourceRepository"></param>
    /// <param name="thresholdRuleSampleTypeRepository"></param>
    /// <param name="thresholdRuleDataQualifierRepository"></param>
    /// <param name="thresholdRuleFilterListItemRepository"></param>
    /// <param name="thresholdRuleSamplePointRepository"></param>
    /// <param name="thresholdRepository"></param>
    /// <param name="thresholdSamplePointRepository"></param>
    /// <param name="thresholdVariableRepository"></param>
    /// <param name="thresholdRuleTableDataRepository"></param>
    /// <param name="thresholdLevelRepository"></param>
    /// <param name="thresholdInstanceRepository"></param>
    /// <param name="thresholdBreachRepository"></param>
    public ThresholdRuleManager(IThresholdRuleRepository thresholdRuleRepository, IUsersRepository usersRepository, IObjectLogRepository objectLogRepository, IThresholdRuleVariableRepository thresholdRuleVariableRepository, IAssociatedObjectUpdateService associatedObjectUpdateService, IThresholdRuleDataSourceRepository thresholdRuleDataSourceRepository, IThresholdRuleSampleTypeRepository thresholdRuleSampleTypeRepository, IThresholdRuleDataQualifierRepository thresholdRuleDataQualifierRepository, IThresholdRuleFilterListItemRepository thresholdRuleFilterListItemRepository, IThresholdRuleSamplePointRepository thresholdRuleSamplePointRepository, IThresholdRepository thresholdRepository, IThresholdSamplePointRepository thresholdSamplePointRepository, IThresholdVariableRepository thresholdVariableRepository, IThresholdRuleTableDataRepository thresholdRuleTableDataRepository, IThresholdLevelRepository thresholdLevelRepository, IThresholdInstanceRepository thresholdInstanceRepository, IThresholdBreachRepository thresholdBreachRepository)
    {
        _thresholdRuleRepository = thresholdRuleRepository;
        _usersRepository = usersRepository;
        _objectLogRepository = objectLogRepository;
        _thresholdRuleVariableRepository = thresholdRuleVariableRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _thresholdRuleDataSourceRepository = thresholdRuleDataSourceRepository;
        _thresholdRuleSampleTypeRepository = thresholdRuleSampleTypeRepository;
        _thresholdRuleDataQualifierRepository = thresholdRuleDataQualifierRepository;
        _thresholdRuleFilterListItemRepository = thresholdRuleFilterListItemRepository;
        _thresholdRuleSamplePointRepository = thresholdRuleSamplePointRepository;
        _thresholdRepository = thresholdRepository;
        _thresholdSamplePointRepository = thresholdSamplePointRepository;
        _thresholdVariableRepository = thresholdVariableRepository;
        _thresholdRuleTableDataRepository = thresholdRuleTableDataRepository;
        _thresholdLevelRepository = thresholdLevelRepository;
        _thresholdInstanceRepository = thresholdInstanceRepository;
        _thresholdBreachRepository = thresholdBreachRepository;
    }

    /// <summary>
    /// Adds given threshold rule to the database.
    /// </summary>
    /// <param name="userPrincipalities"></param>
    /// <param name="thresholdRule"></param>
    /// <param name="transitionRuleId"></param>
    /// <param name="copyRuleId"></param>
    public async Task<int> AddAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule, int? transitionRuleId, int? copyRuleId)
    {
        // The caller's id is cleared before the insert, and the id the repository returns is
        // written back. Every association, copy and log call below is keyed on that new id, so it
        // must be set before any of them run.
        thresholdRule.Id = 0;
        thresholdRule.Id = await _thresholdRuleRepository.AddAsync(userPrincipalities, thresholdRule).ConfigureAwait(false);
        
        if (copyRuleId.HasValue)
        {
            // When a source rule is given, its threshold instances are copied to the new rule.
            // This happens before the associations are written and before the instance sync in
            // UpdateAssociationsAsync runs for the new rule.
            await _thresholdInstanceRepository.CopyAsync(copyRuleId.Value, thresholdRule.Id, userPrincipalities)
                .ConfigureAwait(false);
        }

        // Writes all association rows for the new rule, then syncs its levels and instances.
        await UpdateAssociationsAsync(thresholdRule, userPrincipalities).ConfigureAwait(false);
        // A new rule has no prior coverage, so every sample point it covers is passed to the list
        // sync as a difference. As in UpdateAsync, this only syncs for FixedList.
        if (thresholdRule.ComparisonType == ComparisonType.FixedList)
        {
            await SyncListSamplePointInstancesAsync([], thresholdRule).ConfigureAwait(false);
        }

        // The creation log entry uses the new rule's id.
        await _objectLogRepository.AddAsync(ObjectType.ThresholdRule, thresholdRule.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

        //Meta-feature transition attribute started
        if (transitionRuleId != null)
        {
            // The rule being replaced is loaded in full so that only its end date changes when it
            // is written back.
            var transitionRule = await _thresholdRuleRepository.GetAsync(transitionRuleId.Value).ConfigureAwait(false);

            //Set end date for the current rule
            transitionRule.EndDate = thresholdRule.StartDate!.Value.AddSeconds(-1);
            await _thresholdRuleRepository.UpdateAsync(userPrincipalities, transitionRule).ConfigureAwait(false);

            // The ended rule's instances are resynced after its end date is saved, and the change
            // is logged against that rule rather than the new one.
            await _thresholdInstanceRepository.SyncThresholdRuleAsync(transitionRule.Id, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.ThresholdRule, transitionRule.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        //Run threshold breaches
        await _thresholdBreachRepository.CheckThresholdAsync(thresholdRule.ThresholdId, thresholdRule.Id).ConfigureAwait(false);

        // The id returned is the one assigned by the repository insert.
        return thresholdRule.Id;
    }

    /// <summary>
    /// Deletes given threshold rule in the database. Threshold rule is only marked as deleted and is not deleted from database.
    /// </summary>
    /// <param name="userPrincipalities"></param>
    /// <param name="thresholdRuleId"></param>
    public async Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdRuleId)
    {
        // The rule is read before the delete so its ThresholdId is at hand for the breach check
        // that follows.
        var rule = await _thresholdRuleRepository.GetAsync(thresholdRuleId).ConfigureAwait(false);

        // Per the summary, this is a soft delete. The breach check below then runs for the rule's
        // threshold and id.
        await _thresholdRuleRepository.DeleteAsync(userPrincipalities, thresholdRuleId).ConfigureAwait(false);

        //Run threshold breaches
        await _thresholdBreachRepository.CheckThresholdAsync(rule.ThresholdId, rule.Id).ConfigureAwait(false);

        // The log entry is written after the breach check, using the id that was passed in.
        await _objectLogRepository.AddAsync(ObjectType.ThresholdRule, thresholdRuleId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
    }

    /// <summary>
    /// Restores given threshold rule in the database. Threshold rule is only marked as not deleted and is not restored from database.
    /// </summary>
    /// <param name="userPrincipalities"></param>
    /// <param name="thresholdRuleId"></param>
    public async Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdRuleId)
    {
        // The restore runs first and the read second, so the breach check uses the rule as it is
        // after the restore.
        await _thresholdRuleRepository.RestoreAsync(userPrincipalities, thresholdRuleId).ConfigureAwait(false);
        var rule = await _thresholdRuleRepository.GetAsync(thresholdRuleId).ConfigureAwait(false);
        
        //Run threshold breaches
        await _thresholdBreachRepository.CheckThresholdAsync(rule.ThresholdId, rule.Id).ConfigureAwait(false);

        // Records the restore in the object log after the breach check.
        await _objectLogRepository.AddAsync(ObjectType.ThresholdRule, thresholdRuleId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets all threshold rules for given threshold from database.
    /// </summary>
    /// <param name="thresholdId"></param>
    public Task<IEnumerable<ThresholdRuleListItem>> GetForAsync(int thresholdId)
    {
        // Passes straight through to the repository. UpdateOrderAsync uses the same call to read
        // each rule's current order.
        return _thresholdRuleRepository.GetForAsync(thresholdId);
    }

    /// <summary>
    /// Gets the IDs and the names of all threshold rules from the database.
    /// </summary>
    /// <param name="includeThresholdName"></param>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool includeThresholdName = false)
    {
        // Passes through. The flag is handed to the repository unchanged.
        return _thresholdRuleRepository.GetAllAsync(includeThresholdName);
    }

    /// <summary>
    /// Gets given threshold rule from database.
    /// </summary>
    /// <param name="thresholdRuleId"></param>
    public async Task<ThresholdRule> GetAsync(int thresholdRuleId)
    {
        // A missing rule is returned as null with no further lookups. Otherwise the loaded rule is
        // filled in from its association rows before it is returned.
        var rule = await _thresholdRuleRepository.GetAsync(thresholdRuleId).ConfigureAwait(false);
        if (rule != null)
        {
            // The editor's name is looked up only for a positive user id. If no user is found,
            // UpdateUsername is left as loaded.
            if (rule.UpdateUserId > 0)
            {
                var user = await _usersRepository.GetByIdAsync(rule.UpdateUserId).ConfigureAwait(false);
                if (user != null)
                {
                    rule.UpdateUsername = user.Name;
                }
            }

            // Each id list is filled only when its "All" flag is false. When the flag is true, the
            // list is left as loaded, because the rule covers everything of that kind.
            if (!rule.AllVariables)
            {
                rule.VariableIds.AddRange(await _thresholdRuleVariableRepository.GetForAsync(thresholdRuleId).ConfigureAwait(false));
            }

            if (!rule.AllDataSources)
            {
                rule.DataSourceIds.AddRange(await _thresholdRuleDataSourceRepository.GetForAsync(thresholdRuleId).ConfigureAwait(false));
            }

            if (!rule.AllSampleTypes)
            {
                rule.SampleTypeIds.AddRange(await _thresholdRuleSampleTypeRepository.GetForAsync(thresholdRuleId).ConfigureAwait(false));
            }

            if (!rule.AllDataQualifiers)
            {
                rule.DataQualifierIds.AddRange(await _thresholdRuleDataQualifierRepository.GetForAsync(thresholdRuleId).ConfigureAwait(false));
            }

            // Filter list items have no "All" flag and are always loaded.
            rule.FilterListItems.AddRange(await _thresholdRuleFilterListItemRepository.GetForAsync(thresholdRuleId).ConfigureAwait(false));

            // The rule's sample point rows are read once and reused for three lists: plain ids,
            // comparison pairs and filter pairs.
            var ruleSamplePoints = await _thresholdRuleSamplePointRepository.GetForAsync(thresholdRuleId).ConfigureAwait(false);

            if (!rule.AllSamplePoints)
            {
                rule.SamplePointIds.AddRange(ruleSamplePoints.Select(x => x.SamplePointId));
            }

            if (rule.ComparisonLocationMapping == LocationMapping.FullyMapped)
            {
                // Comparison pairs map a sample point to its comparison sample point and are
                // filled only under FullyMapped. Rows with no comparison id are skipped, so a row
                // (5, null) adds nothing while (5, 9) adds 5→9.
                rule.ComparisonSamplePoints.AddRange(ruleSamplePoints.Where(x => x.ComparisonSamplePointId.HasValue).Select(x => new KeyValuePair<int, int>(x.SamplePointId, x.ComparisonSamplePointId!.Value)));
            }

            if (rule.FilterLocationMapping == LocationMapping.FullyMapped)
            {
                // Filter pairs are built the same way from FilterSamplePointId, and only under
                // FilterLocationMapping FullyMapped.
                rule.FilterSamplePoints.AddRange(ruleSamplePoints.Where(x => x.FilterSamplePointId.HasValue).Select(x => new KeyValuePair<int, int>(x.SamplePointId, x.FilterSamplePointId!.Value)));
            }
        }
        return rule;
    }

    /// <summary>
    /// Gets threshold rule with given name from the database. Null is returned if it is not found.
    /// </summary>
    /// <param name="name"></param>
    public Task<ThresholdRule> GetByNameAsync(string name)
    {
        // Passes through to the repository name lookup.
        return _thresholdRuleRepository.GetByNameAsync(name);
    }

    /// <summary>
    /// Updates given threshold rule in the database.
    /// </summary>
    /// <param name="userPrincipalities"></param>
    /// <param name="thresholdRule"></param>
    public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule)
    {
        // For FixedList rules, the sample points covered before the update are captured here. They
        // must be read before UpdateAssociationsAsync rewrites the rule's sample point rows, or
        // the old coverage would be lost.
        var existingSamplePointIds = new List<int>();
        if (thresholdRule.ComparisonType == ComparisonType.FixedList)
        {
            // Coverage is judged from the stored rule, not the incoming one. If the stored rule
            // covered all sample points, its old coverage is every sample point of its threshold.
            var thresholdRuleReadOnly = await GetAsync(thresholdRule.Id).ConfigureAwait(false);
            if (thresholdRuleReadOnly.AllSamplePoints)
            {
                existingSamplePointIds.AddRange(await _thresholdSamplePointRepository.GetForAsync(thresholdRuleReadOnly.ThresholdId).ConfigureAwait(false));
            }
            else
            {
                var samplePoints = await _thresholdRuleSamplePointRepository.GetForAsync(thresholdRule.Id).ConfigureAwait(false);
                existingSamplePointIds.AddRange(samplePoints.Select(x => x.SamplePointId));
            }
        }

        // The id returned by the repository update replaces the rule's id before associations and
        // logs are written.
        thresholdRule.Id = await _thresholdRuleRepository.UpdateAsync(userPrincipalities, thresholdRule).ConfigureAwait(false);

        await UpdateAssociationsAsync(thresholdRule, userPrincipalities).ConfigureAwait(false);

        if (thresholdRule.ComparisonType == ComparisonType.FixedList)
        {
            // The captured old coverage is compared with the new coverage, and only the sample
            // points that differ are synced.
            await SyncListSamplePointInstancesAsync(existingSamplePointIds, thresholdRule).ConfigureAwait(false);
        }

        await _objectLogRepository.AddAsync(ObjectType.ThresholdRule, thresholdRule.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

        //Run threshold breaches
        await _thresholdBreachRepository.CheckThresholdAsync(thresholdRule.ThresholdId, thresholdRule.Id).ConfigureAwait(false);

        // Returns the id the repository update produced.
        return thresholdRule.Id;
    }

    /// <summary>
    /// Changes order of given threshold rules in the database.
    /// </summary>
    /// <param name="thresholdId"></param>
    /// <param name="thresholdRuleIds"></param>
    public async Task UpdateOrderAsync(int thresholdId, IEnumerable<int> thresholdRuleIds)
    {
        // Stored orders are 1-based and may be null. The new order is the position in the given
        // list, which is 0-based, so both are brought to 0-based before comparing.
        var existingThresholdRules = await _thresholdRuleRepository.GetForAsync(thresholdId).ConfigureAwait(false);
        // Materialised once so IndexOf can be called on it repeatedly.
        var newOrder = thresholdRuleIds.ToList();

        foreach (var existingThresholdRule in existingThresholdRules)
        {
            // A rule with no stored order counts as -1. Since -1 from IndexOf means "not in the
            // list" and is excluded below, such a rule is always written if it appears in the
            // list.
            var existingOrder = -1;
            if (existingThresholdRule.Order.HasValue)
            {
                existingOrder = existingThresholdRule.Order.Value - 1;
            }

            // A rule is written only when it appears in the new list and its position differs.
            // Rules left out of the list keep their order. For example, with A at order 1, B at
            // order 2 and a new list [B, A], B is written as 1 and A as 2.
            if (newOrder.IndexOf(existingThresholdRule.Id) != existingOrder && newOrder.IndexOf(existingThresholdRule.Id) != -1)
            {
                // The 0-based list position is stored as a 1-based order.
                await _thresholdRuleRepository.UpdateOrderAsync(existingThresholdRule.Id, newOrder.IndexOf(existingThresholdRule.Id) + 1).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Rewrites each kind of association for the rule through the shared update service, then its
    /// sample point rows. The level sync and then the instance sync run last, after every
    /// association row for the rule has been written. AddAsync and UpdateAsync both rely on this
    /// order.
    /// </summary>
    private async Task UpdateAssociationsAsync(ThresholdRule thresholdRule, UserPrincipalities userPrincipalities)
    {
        await _associatedObjectUpdateService.UpdateAsync(_thresholdRuleVariableRepository, thresholdRule.Id, thresholdRule.VariableIds).ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(_thresholdRuleDataSourceRepository, thresholdRule.Id, thresholdRule.DataSourceIds).ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(_thresholdRuleSampleTypeRepository, thresholdRule.Id, thresholdRule.SampleTypeIds).ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(_thresholdRuleDataQualifierRepository, thresholdRule.Id, thresholdRule.DataQualifierIds).ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(_thresholdRuleFilterListItemRepository, thresholdRule.Id, thresholdRule.FilterListItems).ConfigureAwait(false);

        await UpdateSamplePointsAsync(thresholdRule).ConfigureAwait(false);
        await _thresholdLevelRepository.SyncThresholdRuleAsync(thresholdRule.Id, userPrincipalities).ConfigureAwait(false);

        await _thresholdInstanceRepository.SyncThresholdRuleAsync(thresholdRule.Id, userPrincipalities).ConfigureAwait(false);
    }

    /// <summary>
    /// Rebuilds the rule's sample point rows so that each one carries the comparison and filter
    /// targets, then lets the update service diff them against the stored rows, matching rows by
    /// SamplePointId.
    /// </summary>
    private async Task UpdateSamplePointsAsync(ThresholdRule rule)
    {
        var existingItems = await _thresholdRuleSamplePointRepository.GetForAsync(rule.Id).ConfigureAwait(false);
        // A row is needed for every sample point named anywhere: the plain list, the comparison
        // keys and the filter keys. For example, ids [1, 2], comparison {2→7, 3→8} and no filter
        // give [1, 2, 2, 3], which Distinct reduces to rows 1, 2 and 3.
        var allItems = new List<int>(rule.SamplePointIds);
        allItems.AddRange(rule.ComparisonSamplePoints.Select(x => x.Key));
        allItems.AddRange(rule.FilterSamplePoints.Select(x => x.Key));
        var newItems = allItems.Distinct().Select(x => new ThresholdRuleSamplePoint { SamplePointId = x }).ToList();
        // Because every mapping key was added to the rows above, the FullyMapped branches of both
        // populate methods always find a row for each key.
        PopulateComparisonSamplePoint(rule, newItems);
        PopulateFilterSamplePoint(rule, newItems);
        // New keys are added and missing keys are removed. A matching key is rewritten only when
        // its filter or comparison target changed, and the rewrite is a remove followed by an add
        // under the same sample point id.
        await _associatedObjectUpdateService.UpdateAsync(item => item.SamplePointId, existingItems, newItems, item => _thresholdRuleSamplePointRepository.AddAsync(rule.Id, item), async (updated, existing) =>
        {
            if (updated.FilterSamplePointId != existing.FilterSamplePointId || updated.ComparisonSamplePointId != existing.ComparisonSamplePointId)
            {
                await _thresholdRuleSamplePointRepository.RemoveAsync(rule.Id, updated.SamplePointId).ConfigureAwait(false);
                await _thresholdRuleSamplePointRepository.AddAsync(rule.Id, updated).ConfigureAwait(false);
            }
        }, item => _thresholdRuleSamplePointRepository.RemoveAsync(rule.Id, item.SamplePointId)).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets threshold table data for given threshold rule.
    /// </summary>
    /// <param name="thresholdRuleId"></param>
    public async Task<ThresholdTable> GetTableAsync(int thresholdRuleId)
    {
        // The table scope cascades: the rule's own list is used if the rule limits it, otherwise
        // the threshold's list if the threshold limits it. Only when both cover everything is the
        // All flag set, and then the list stays empty.
        var data = new ThresholdTable();
        var thresholdRule = await _thresholdRuleRepository.GetAsync(thresholdRuleId).ConfigureAwait(false);
        var threshold = await _thresholdRepository.GetByIdAsync(thresholdRule.ThresholdId).ConfigureAwait(false);
        data.ComparisonType = thresholdRule.ComparisonType;
        if (!thresholdRule.AllSamplePoints)
        {
            var items = await _thresholdRuleSamplePointRepository.GetForAsync(thresholdRule.Id).ConfigureAwait(false);
            data.SamplePoints.AddRange(items.Select(x => x.SamplePointId));
        }
        else if (!threshold.AllSamplePoints)
        {
            data.SamplePoints.AddRange(await _thresholdSamplePointRepository.GetForAsync(threshold.Id).ConfigureAwait(false));
        }
        else
        {
            data.AllSamplePoints = true;
        }

        // Variables follow the same rule-then-threshold fallback as sample points.
        if (!thresholdRule.AllVariables)
        {
            data.Variables.AddRange(await _thresholdRuleVariableRepository.GetForAsync(thresholdRule.Id).ConfigureAwait(false));
        }
        else if (!threshold.AllVariables)
        {
            data.Variables.AddRange(await _thresholdVariableRepository.GetForAsync(threshold.Id).ConfigureAwait(false));
        }
        else
        {
            data.AllVariables = true;
        }

        // Cell values are read for this threshold and rule together.
        data.Values.AddRange(await _thresholdRuleTableDataRepository.GetForAsync(threshold.Id, thresholdRule.Id).ConfigureAwait(false));
        return data;
    }

    /// <summary>
    /// Saves the given threshold table value into the database.
    /// </summary>
    /// <param name="thresholdRuleId"></param>
    /// <param name="thresholdTableValue"></param>
    /// <param name="userPrincipalities"></param>
    public Task SaveAsync(int thresholdRuleId, ThresholdTableValue thresholdTableValue, UserPrincipalities userPrincipalities)
    {
        // Wraps the single value in a one-item collection and defers to the batch overload, so it
        // gets the same cleanup and breach check.
        return SaveAsync(thresholdRuleId, [thresholdTableValue], userPrincipalities);
    }

    /// <summary>
    /// Saves the given threshold table values into the database.
    /// </summary>
    /// <param name="thresholdRuleId"></param>
    /// <param name="thresholdTableValues"></param>
    /// <param name="userPrincipalities"></param>
    public async Task SaveAsync(int thresholdRuleId, IEnumerable<ThresholdTableValue> thresholdTableValues, UserPrincipalities userPrincipalities)
    {
        // Values are handled one by one, in the order given. A value with neither a lower nor an
        // upper bound deletes its instance, while a value with either bound present is saved.
        foreach (var thresholdTableValue in thresholdTableValues)
        {
            if (!thresholdTableValue.Lower.HasValue && !thresholdTableValue.Upper.HasValue)
            {
                await _thresholdInstanceRepository.DeleteAsync(thresholdRuleId, thresholdTableValue).ConfigureAwait(false);
            }
            else
            {
                await _thresholdInstanceRepository.SaveAsync(thresholdRuleId, thresholdTableValue, userPrincipalities).ConfigureAwait(false);
            }
        }

        // After the loop, the rule is read to find its threshold. Unassigned objects are then
        // cleared and a breach check runs once for the whole batch. This also happens when the
        // collection is empty.
        var rule = await _thresholdRuleRepository.GetAsync(thresholdRuleId).ConfigureAwait(false);
        await _thresholdInstanceRepository.DeleteUnassignedObjectsAsync(rule.ThresholdId).ConfigureAwait(false);

        //Run threshold breaches
        await _thresholdBreachRepository.CheckThresholdAsync(rule.ThresholdId, rule.Id).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the threshold action for given threshold rule ID, sample point ID and variable ID.
    /// </summary>
    /// <param name="thresholdRuleId"></param>
    /// <param name="samplePointId"></param>
    /// <param name="variableId"></param>
    public Task<ThresholdAction> GetActionAsync(int thresholdRuleId, int samplePointId, int variableId)
    {
        // Looks up the action for one cell, given by rule, sample point and variable.
        return _thresholdInstanceRepository.GetAsync(thresholdRuleId, samplePointId, variableId);
    }

    /// <summary>
    /// Gets the cascading threshold action for given threshold rule ID and variable Id.
    /// </summary>
    /// <param name="thresholdRuleId"></param>
    /// <param name="variableId"></param>
    public Task<ThresholdAction> GetActionAsync(int thresholdRuleId, int variableId)
    {
        // Per the summary, this is the cascading lookup for a rule and variable with no sample
        // point.
        return _thresholdInstanceRepository.GetAsync(thresholdRuleId, variableId);
    }

    /// <summary>
    /// Updates values of given threshold action.
    /// </summary>
    /// <param name="userPrincipalities"></param>
    /// <param name="thresholdRuleId"></param>
    /// <param name="thresholdAction"></param>
    /// <param name="applyToColumn"></param>
    public Task UpdateAsync(UserPrincipalities userPrincipalities, int thresholdRuleId, ThresholdAction thresholdAction, bool applyToColumn)
    {
        // Passes the action and the applyToColumn flag unchanged to the instance repository.
        return _thresholdInstanceRepository.UpdateAsync(userPrincipalities, thresholdRuleId, thresholdAction, applyToColumn);
    }

    /// <summary>
    /// Gets all deleted threshold rules.
    /// </summary>
    /// <param name="userPrincipalities"></param>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities)
    {
        // Passes the caller's principalities to the repository's deleted-rule query.
        return _thresholdRuleRepository.GetDeletedAsync(userPrincipalities);
    }

    /// <summary>
    /// Sets FilterSamplePointId on each new row according to the rule's filter location mapping.
    /// </summary>
    private static void PopulateFilterSamplePoint(ThresholdRule rule, List<ThresholdRuleSamplePoint> newItems)
    {
        // Filter targets are only set when the filter mode is not None (all data); otherwise rows keep no
        // filter sample point.
        if (rule.FilterMode != FilterMode.None)
        {
            // Off, and any value without its own case, point each row's filter at its own sample
            // point. Single points every row at the rule's one filter sample point. FullyMapped
            // sets only the mapped rows and leaves the rest null.
            switch (rule.FilterLocationMapping)
            {
                case LocationMapping.Off:
                default:
                    foreach (var item in newItems)
                    {
                        item.FilterSamplePointId = item.SamplePointId;
                    }

                    break;
                case LocationMapping.Single:
                    foreach (var item in newItems)
                    {
                        item.FilterSamplePointId = rule.FilterSamplePointId;
                    }

                    break;
                case LocationMapping.FullyMapped:
                    foreach (var item in rule.FilterSamplePoints)
                    {
                        newItems.FirstOrDefault(x => x.SamplePointId == item.Key).FilterSamplePointId = item.Value;
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Sets ComparisonSamplePointId on each new row according to the rule's comparison location
    /// mapping, in the same way as the filter method.
    /// </summary>
    private static void PopulateComparisonSamplePoint(ThresholdRule rule, List<ThresholdRuleSamplePoint> newItems)
    {
        // FixedGrid (the rule compares with itself), DetectableValue, CustomCalculation and FixedList comparisons get no comparison
        // sample point on their rows.
        if (rule.ComparisonType != ComparisonType.FixedGrid && rule.ComparisonType != ComparisonType.DetectableValue && rule.ComparisonType != ComparisonType.CustomCalculation && rule.ComparisonType != ComparisonType.FixedList)
        {
            // Off, and any value without its own case, make each row compare with itself. Single
            // makes every row compare with the rule's one comparison sample point. FullyMapped
            // fills only the mapped rows.
            switch (rule.ComparisonLocationMapping)
            {
                case LocationMapping.Off:
                default:
                    foreach (var item in newItems)
                    {
                        item.ComparisonSamplePointId = item.SamplePointId;
                    }

                    break;
                case LocationMapping.Single:
                    foreach (var item in newItems)
                    {
                        item.ComparisonSamplePointId = rule.ComparisonSamplePointId;
                    }

                    break;
                case LocationMapping.FullyMapped:
                    foreach (var item in rule.ComparisonSamplePoints)
                    {
                        newItems.FirstOrDefault(x => x.SamplePointId == item.Key).ComparisonSamplePointId = item.Value;
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Works out which sample points entered or left a FixedList rule's coverage and hands only
    /// those to the repository sync.
    /// </summary>
    private async Task SyncListSamplePointInstancesAsync(IEnumerable<int> existingSamplePointIds, ThresholdRule rule)
    {
        var newSamplePointIds = new List<int>();
        // New coverage is the threshold's sample points when the rule covers all of them,
        // otherwise the rule's own list.
        if (rule.AllSamplePoints)
        {
            newSamplePointIds.AddRange(await _thresholdSamplePointRepository.GetForAsync(rule.ThresholdId).ConfigureAwait(false));
        }
        else
        {
            newSamplePointIds.AddRange(rule.SamplePointIds);
        }

        // Builds the symmetric difference of old and new coverage, meaning points that were added
        // plus points that were dropped. For example, old [1, 2, 3] and new [2, 3, 4] give [4, 1].
        // With no difference, the repository is not called.
        var samplePointsToAdd = newSamplePointIds.Except(existingSamplePointIds).Concat(existingSamplePointIds.Except(newSamplePointIds));
        if (samplePointsToAdd.Any())
        {
            await _thresholdRuleRepository.SyncSamplePointsForListThresholdRuleAsync(samplePointsToAdd, rule.ThresholdId, rule.Id).ConfigureAwait(false);
        }
    }
}
