/*
 * Coordinates thresholds and the criteria attached to them: sample points, sample point groups,
 * variables, variable suites, data sources, data source families, sample types and data
 * qualifiers, each kept in its own repository as ids linked to the threshold. Reading fills those
 * id lists only for criteria not flagged as covering everything, and may first convert the stored
 * threshold. Adding and updating share a private save that writes the threshold, replaces each
 * criterion list, tidies levels and instances, relinks documents and resyncs list rules for
 * changed sample points. Update, delete and restore also log the action and rerun breach checking.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System.Linq;

namespace RENBEBEX.BOL.Managers.Thresholds
{
    public class ThresholdManager : IThresholdManager
    {
        private readonly IThresholdRepository _thresholdRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        /// <summary>
        /// Each criterion repository is used both to read a threshold's linked ids in GetAsync and
        /// as the target handed to the associated-object update service in SaveAsync.
        /// </summary>
        private readonly IThresholdSamplePointRepository _thresholdSamplePointRepository;
        private readonly IThresholdSamplePointGroupRepository _thresholdSamplePointGroupRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IThresholdVariableRepository _thresholdVariableRepository;
        private readonly IThresholdVariableSuiteRepository _thresholdVariableSuiteRepository;
        private readonly IThresholdDataSourceRepository _thresholdDataSourceRepository;
        private readonly IThresholdDataSourceFamilyRepository _thresholdDataSourceFamilyRepository;
        private readonly IThresholdSampleTypeRepository _thresholdSampleTypeRepository;
        private readonly IThresholdDataQualifierRepository _thresholdDataQualifierRepository;
        private readonly IDocumentManager _documentManager;
        private readonly IThresholdLevelRepository _thresholdLevelRepository;
        private readonly IThresholdInstanceRepository _thresholdInstanceRepository;
        private readonly IThresholdRuleRepository _thresholdRuleRepository;

        public ThresholdManager
        (
            IThresholdRepository thresholdRepository,
            IUsersRepository usersRepository,
            IObjectLogRepository objectLogRepository,
            IThresholdSamplePointRepository thresholdSamplePointRepository,
            IThresholdSamplePointGroupRepository thresholdSamplePointGroupRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService,
            IThresholdVariableRepository thresholdVariableRepository,
            IThresholdVariableSuiteRepository thresholdVariableSuiteRepository,
            IThresholdDataSourceRepository thresholdDataSourceRepository,
            IThresholdDataSourceFamilyRepository thresholdDataSourceFamilyRepository,
            IThresholdSampleTypeRepository thresholdSampleTypeRepository,
            IThresholdDataQualifierRepository thresholdDataQualifierRepository,
            IDocumentManager documentManager,
            IThresholdLevelRepository thresholdLevelRepository,
            IThresholdInstanceRepository thresholdInstanceRepository,
            IThresholdRuleRepository thresholdRuleRepository
        )
        {
            _thresholdRepository = thresholdRepository;
            _usersRepository = usersRepository;
            _objectLogRepository = objectLogRepository;
            _thresholdSamplePointRepository = thresholdSamplePointRepository;
            _thresholdSamplePointGroupRepository = thresholdSamplePointGroupRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _thresholdVariableRepository = thresholdVariableRepository;
            _thresholdVariableSuiteRepository = thresholdVariableSuiteRepository;
            _thresholdDataSourceRepository = thresholdDataSourceRepository;
            _thresholdDataSourceFamilyRepository = thresholdDataSourceFamilyRepository;
            _thresholdSampleTypeRepository = thresholdSampleTypeRepository;
            _thresholdDataQualifierRepository = thresholdDataQualifierRepository;
            _documentManager = documentManager;
            _thresholdLevelRepository = thresholdLevelRepository;
            _thresholdInstanceRepository = thresholdInstanceRepository;
            _thresholdRuleRepository = thresholdRuleRepository;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities)
        {
            return _thresholdRepository.GetDeletedAsync(userPrincipalities);
        }

        public async Task<Threshold> GetAsync(int thresholdId)
        {
            // A null result is returned unchanged, with no further lookups.
            Threshold threshold = await _thresholdRepository.GetByIdAsync(thresholdId).ConfigureAwait(false);

            if (threshold != null)
            {
                // A threshold without ComplianceGrid set is converted by the repository and read
                // again, so this read can change stored data; the reloaded object replaces the
                // first one before any lists are filled.
                if (!threshold.ComplianceGrid)
                {
                    await _thresholdRepository.ConvertToComplexAsync(thresholdId).ConfigureAwait(false);
                    threshold = await _thresholdRepository.GetByIdAsync(thresholdId).ConfigureAwait(false);
                }

                // A missing update user leaves UpdateUsername as an empty string rather than null.
                DatabaseUser? updateUser = await _usersRepository.GetByIdAsync(threshold.UpdateUserId).ConfigureAwait(false);
                threshold.UpdateUsername = updateUser?.Name ?? string.Empty;

                // An All... flag that is true leaves its id lists as the repository returned them;
                // only when it is false are the linked ids read and appended with AddRange to the
                // lists on the loaded object.
                if (!threshold.AllSamplePoints)
                {
                    threshold.SamplePointIds.AddRange(await _thresholdSamplePointRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                    threshold.SamplePointGroupIds.AddRange(await _thresholdSamplePointGroupRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                }

                if (!threshold.AllVariables)
                {
                    threshold.VariableIds.AddRange(await _thresholdVariableRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                    threshold.VariableSuiteIds.AddRange(await _thresholdVariableSuiteRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                }

                if (!threshold.AllDataSources)
                {
                    threshold.DataSourceIds.AddRange(await _thresholdDataSourceRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                    threshold.DataSourceFamilyIds.AddRange(await _thresholdDataSourceFamilyRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                }
                if (!threshold.AllSampleTypes)
                {
                    threshold.SampleTypeIds.AddRange(await _thresholdSampleTypeRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                }
                if (!threshold.AllDataQualifiers)
                {
                    threshold.DataQualifierIds.AddRange(await _thresholdDataQualifierRepository.GetForAsync(thresholdId).ConfigureAwait(false));
                }

                // Linked documents are loaded whatever the flags, keyed by the threshold id and
                // the Threshold object type.
                List<Document> associtaedDocuments = await _documentManager.GetByIdAndTypeAsync(thresholdId, ObjectType.Threshold).ConfigureAwait(false);
                threshold.Documents.AddRange(associtaedDocuments);
            }

            return threshold;
        }

        /// <summary>
        /// The result comes from the repository as is, without the criterion lists, user name or
        /// documents that GetAsync adds.
        /// </summary>
        public Task<Threshold> GetByNameAsync(string name)
        {
            return _thresholdRepository.GetByNameAsync(name);
        }

        public async Task<int> AddAsync(UserPrincipalities userPrincipalities, Threshold threshold)
        {
            // Id is reset to 0 so a caller-supplied id does not reach the repository; SaveAsync
            // writes the returned id back onto threshold, which is why the log entry and return
            // value read threshold.Id.
            threshold.Id = 0;
            await SaveAsync(userPrincipalities, threshold).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Threshold, threshold.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return threshold.Id;
        }

        public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Threshold threshold)
        {
            await SaveAsync(userPrincipalities, threshold).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Threshold, threshold.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

            // Every rule of this threshold has its levels synced and then its instances, one rule
            // at a time, so breach checking below runs only after all rules are synced.
            IEnumerable<ThresholdRuleListItem> thresholdRules = await _thresholdRuleRepository.GetForAsync(threshold.Id).ConfigureAwait(false);
            foreach (ThresholdRuleListItem rule in thresholdRules)
            {
                await _thresholdLevelRepository.SyncThresholdRuleAsync(rule.Id, userPrincipalities).ConfigureAwait(false);
                await _thresholdInstanceRepository.SyncThresholdRuleAsync(rule.Id, userPrincipalities).ConfigureAwait(false);
            }

            await _thresholdRepository.CheckForBreachesAsync(threshold.Id).ConfigureAwait(false);

            return threshold.Id;
        }

        public async Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdId)
        {
            // Delete and restore both recheck breaches for this id straight after the state
            // change, and only then write the log entry.
            await _thresholdRepository.DeleteAsync(userPrincipalities, thresholdId).ConfigureAwait(false);
            await _thresholdRepository.CheckForBreachesAsync(thresholdId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Threshold, thresholdId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public async Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdId)
        {
            // Same order as DeleteAsync: restore, recheck breaches, then log.
            await _thresholdRepository.RestoreAsync(userPrincipalities, thresholdId).ConfigureAwait(false);
            await _thresholdRepository.CheckForBreachesAsync(thresholdId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Threshold, thresholdId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdId)
        {
            return _thresholdRepository.GetAssociationsAsync(thresholdId);
        }

        private async Task SaveAsync(UserPrincipalities userPrincipalities, Threshold threshold)
        {
            // The id returned by the repository is stored on threshold first, because every later
            // call keys on threshold.Id; for a new threshold it would otherwise still be 0.
            threshold.Id = await _thresholdRepository.SaveAsync(userPrincipalities, threshold).ConfigureAwait(false);

            //Need a copy of existing threshold sample points for checking association changes later
            IEnumerable<int> existingSamplePointIds = await _thresholdSamplePointRepository.GetForAsync(threshold.Id).ConfigureAwait(false);

            // Each criterion list is passed as it stands on threshold, whatever its All... flag,
            // so empty lists are handed over too. Sample point groups are updated before sample
            // points.
            await _associatedObjectUpdateService.UpdateAsync(_thresholdSamplePointGroupRepository, threshold.Id, threshold.SamplePointGroupIds).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(_thresholdSamplePointRepository, threshold.Id, threshold.SamplePointIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_thresholdVariableRepository, threshold.Id, threshold.VariableIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_thresholdVariableSuiteRepository, threshold.Id, threshold.VariableSuiteIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_thresholdDataSourceRepository, threshold.Id, threshold.DataSourceIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_thresholdDataSourceFamilyRepository, threshold.Id, threshold.DataSourceFamilyIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_thresholdSampleTypeRepository, threshold.Id, threshold.SampleTypeIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_thresholdDataQualifierRepository, threshold.Id, threshold.DataQualifierIds).ConfigureAwait(false);

            // With all criteria written, the level repository's UpdateSourceAndLevelsAsync runs,
            // then unassigned instances are deleted before unassigned levels.
            await _thresholdLevelRepository.UpdateSourceAndLevelsAsync(threshold.Id).ConfigureAwait(false);
            await _thresholdInstanceRepository.DeleteUnassignedObjectsAsync(threshold.Id).ConfigureAwait(false);
            await _thresholdLevelRepository.DeleteUnassignedObjectsAsync(threshold.Id).ConfigureAwait(false);

            // Only the ids of threshold.Documents are passed, as the full set of documents wanted
            // for this threshold.
            IEnumerable<int> documentIds = threshold.Documents.Select(x => x.Id);
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, threshold.Id, ObjectType.Threshold).ConfigureAwait(false);

            // Runs last, comparing the sample point ids captured before the update with those now
            // on threshold.
            await SyncListSamplePointInstancesAsync(existingSamplePointIds, threshold).ConfigureAwait(false);
        }

        /// <summary>
        /// Finds sample points whose membership changed in either direction. With stored {1,2,3}
        /// and requested {2,3,4}, added is {4}, removed is {1} and the affected set is {4,1}; the
        /// unchanged ids 2 and 3 are left out, and Except also drops duplicates. The sequences are
        /// lazy and are evaluated when Any and the repository enumerate them.
        /// </summary>
        private async Task SyncListSamplePointInstancesAsync(IEnumerable<int> existingSamplePointIds, Threshold threshold)
        {
            // Find added sample points
            IEnumerable<int> addedSamplePointIds = threshold.SamplePointIds.Except(existingSamplePointIds);

            // Find removed sample points
            IEnumerable<int> removedSamplePointIds = existingSamplePointIds.Except(threshold.SamplePointIds);

            // Combine all sample point IDs affected by the change
            IEnumerable<int> allAffectedSamplePointIds = addedSamplePointIds.Concat(removedSamplePointIds);

            // When no sample point was added or removed, the rule repository is not called at all.
            if (allAffectedSamplePointIds.Any())
            {
                await _thresholdRuleRepository.SyncSamplePointsForListThresholdRuleAsync(allAffectedSamplePointIds,threshold.Id).ConfigureAwait(false);
            }
        }
    }
}
