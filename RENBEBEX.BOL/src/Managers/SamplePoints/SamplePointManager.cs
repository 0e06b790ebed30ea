/*
 * Loads, saves, deletes, archives and restores sample points, together with their aliases,
 * documents, thresholds, calculations, calculation groups, group memberships, lithology,
 * construction and fill. On a read, the main record is fetched first and then filled from each
 * related store. Add and Update save the main record first, because every later step keys on
 * samplePoint.Id. They then rewrite each related set and re-sync threshold instances. After that
 * they check this sample point for breaches and write an object log entry. Delete and Archive only
 * change the record and log it, while Restore also re-syncs thresholds and checks breaches.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.DAL.Results.SamplePoints;

namespace RENBEBEX.BOL.Managers.SamplePoints
{
    public class SamplePointManager : ISamplePointManager
    {
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IAliasManager _aliasManager;
        private readonly ISamplePointThresholdRepository _samplePointThresholdRepository;
        private readonly ISamplePointCalculationRepository _samplePointCalculationRepository;
        private readonly ISamplePointCalculationGroupRepository _samplePointCalculationGroupRepository;
        private readonly ISamplePointGroupRepository _samplePointGroupRepository;
        private readonly IDocumentManager _documentManager;
        private readonly ISamplePointLithologyManager _samplePointLithologyManager;
        private readonly ISamplePointConstructionManager _samplePointConstructionManager;
        private readonly ISamplePointFillManager _samplePointFillManager;
        private readonly ITranslationService _translationService;
        private readonly IThresholdInstanceRepository _thresholdInstanceRepository;
        private readonly IThresholdBreachRepository _thresholdBreachRepository;
        private readonly ISamplePointGroupSamplePointRepository _samplePointGroupSamplePointRepository;

        #region constructor
        public SamplePointManager(
            ISamplePointRepository samplePointRepository,
            IUsersRepository usersRepository,
            IObjectLogRepository objectLogRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService,
            IAliasManager aliasManager,
            ISamplePointThresholdRepository samplePointThresholdRepository,
            ISamplePointCalculationRepository samplePointCalculationRepository,
            ISamplePointCalculationGroupRepository samplePointCalculationGroupRepository,
            ISamplePointGroupRepository samplePointGroupRepository,
            ISamplePointLithologyManager samplePointLithologyManager,
            ISamplePointConstructionManager samplePointConstructionManager,
            ISamplePointFillManager samplePointFillManager,
            IDocumentManager documentManager,
            ITranslationService translationService,
            IThresholdInstanceRepository thresholdInstanceRepository,
            IThresholdBreachRepository thresholdBreachRepository,
            ISamplePointGroupSamplePointRepository samplePointGroupSamplePointRepository)
        {
            _samplePointRepository = samplePointRepository;
            _usersRepository = usersRepository;
            _objectLogRepository = objectLogRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _aliasManager = aliasManager;
            _samplePointThresholdRepository = samplePointThresholdRepository;
            _samplePointCalculationRepository = samplePointCalculationRepository;
            _samplePointCalculationGroupRepository = samplePointCalculationGroupRepository;
            _samplePointGroupRepository = samplePointGroupRepository;
            _samplePointLithologyManager = samplePointLithologyManager;
            _samplePointConstructionManager = samplePointConstructionManager;
            _samplePointFillManager = samplePointFillManager;
            _documentManager = documentManager;
            _translationService = translationService;
            _thresholdInstanceRepository = thresholdInstanceRepository;
            _thresholdBreachRepository = thresholdBreachRepository;
            _samplePointGroupSamplePointRepository = samplePointGroupSamplePointRepository;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Returns null when the repository finds nothing; otherwise the returned object has its
        /// related lists appended to and its updater name set, with one awaited call per related
        /// store in turn.
        /// </summary>
        public async Task<SamplePoint> GetAsync(int samplePointId)
        {
            var samplePoint = await _samplePointRepository.GetAsync(samplePointId).ConfigureAwait(false);

            // Related data is only loaded for an existing record, so a missing id costs a single
            // repository call.
            if (samplePoint != null)
            {
                samplePoint.Aliases.AddRange(
                    await _aliasManager
                        .GetForObjectAsync(ObjectType.SamplePoint, samplePoint.Id)
                        .ConfigureAwait(false));

                // Documents are looked up with the id passed in, the other stores with
                // samplePoint.Id; both hold the same number here.
                samplePoint.Documents.AddRange(
                    await _documentManager
                        .GetByIdAndTypeAsync(samplePointId, ObjectType.SamplePoint)
                        .ConfigureAwait(false));

                var thresholdResult = await _samplePointThresholdRepository
                    .GetForAsync(samplePoint.Id)
                    .ConfigureAwait(false);

                // Only the keys of the threshold rows are kept, so the sample point carries
                // threshold ids, not threshold objects.
                samplePoint.ThresholdIds.AddRange(thresholdResult.Select(x => x.Key));

                var calculationResult = await _samplePointCalculationRepository
                    .GetForAsync(samplePoint.Id)
                    .ConfigureAwait(false);

                // Each calculation becomes a pair of its id and its type; UpdateCalculationsAsync
                // later writes these pairs back with the type cast to int.
                samplePoint.Calculations.AddRange(
                    calculationResult.Select(c =>
                    new KeyValuePair<int, CalculationType>(
                        c.Id,
                        c.CalculationType)));

                var calculationGroupResult = await _samplePointCalculationGroupRepository
                    .GetForAsync(samplePoint.Id)
                    .ConfigureAwait(false);

                samplePoint.CalculationGroupIds.AddRange(calculationGroupResult.Select(c => c.Key));

                samplePoint.Lithology.AddRange(
                    await _samplePointLithologyManager
                        .GetForAsync(samplePointId)
                        .ConfigureAwait(false));

                samplePoint.Construction.AddRange(
                    await _samplePointConstructionManager
                        .GetAsync(samplePointId)
                        .ConfigureAwait(false));

                samplePoint.Fill.AddRange(
                    await _samplePointFillManager
                        .GetForAsync(samplePointId)
                        .ConfigureAwait(false));

                var updateByUser = await _usersRepository
                .GetByIdAsync(samplePoint.UpdateUserId)
                .ConfigureAwait(false);

                // An updater id with no matching user gives an empty name rather than null.
                samplePoint.UpdateUsername = updateByUser?.Name ?? string.Empty;
            }

            return samplePoint;
        }

        public async Task<IEnumerable<SamplePoint>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
        {
            var samplePoints = await _samplePointRepository.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);

            foreach (var samplePoint in samplePoints)
            {
                // Both names are rewritten from the status before sorting, so the order below is
                // by the decorated long name, not the stored one.
                samplePoint.ShortName = samplePoint.ShortName.ApplyStatusToName(samplePoint.Status, _translationService);
                samplePoint.LongName = samplePoint.LongName.ApplyStatusToName(samplePoint.Status, _translationService);
            }

            // The sort is deferred and runs when the caller enumerates; the name changes above are
            // already applied by then.
            return samplePoints.OrderBy(s => s.LongName).AsEnumerable();
        }

        public async Task<int> AddAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities)
        {
            // Any incoming Id is discarded before the insert, and the id the repository returns is
            // written back onto the same object. All later steps read samplePoint.Id, so the
            // insert must come first.
            samplePoint.Id = 0;

            samplePoint.Id = await _samplePointRepository.AddAsync(samplePoint, updateSelections, userPrincipalities).ConfigureAwait(false);

            // The caller's document ids are linked to the new record; the documents themselves are
            // expected to exist already.
            var documentIds = samplePoint.Documents.Select(document => document.Id);

            await _documentManager
                .AddAssociatedDocumentsAsync(documentIds, samplePoint.Id, ObjectType.SamplePoint)
                .ConfigureAwait(false);

            await _aliasManager
                .UpdateAsync(ObjectType.SamplePoint, samplePoint.Id, samplePoint.Aliases, userPrincipalities)
                .ConfigureAwait(false);

            // All related sets are written before the threshold sync and breach check below, so
            // those two steps see this sample point's current thresholds.
            await UpdateThresholdsAsync(samplePoint).ConfigureAwait(false);

            await UpdateCalculationsAsync(samplePoint).ConfigureAwait(false);

            await UpdateCalculationGroupsAsync(samplePoint).ConfigureAwait(false);

            await UpdateSamplePointGroupsAsync(samplePoint, updateSelections, userPrincipalities).ConfigureAwait(false);

            await UpdateLithologyAsync(samplePoint).ConfigureAwait(false);

            await UpdateConstructionAsync(samplePoint).ConfigureAwait(false);

            await UpdateFillAsync(samplePoint).ConfigureAwait(false);

            // The sync is called with only the user's principalities, not this sample point's id,
            // and runs after every related set is saved. The breach check then looks at this
            // sample point alone.
            await _thresholdInstanceRepository.SyncAllAsync(userPrincipalities).ConfigureAwait(false);

            await _thresholdBreachRepository.CheckSamplePointAsync(samplePoint.Id).ConfigureAwait(false);

            // The log entry comes last, so it is only written when every step above has finished
            // without throwing.
            await _objectLogRepository.AddAsync(ObjectType.SamplePoint, samplePoint.Id, LogEntryType.CreatedManually, userPrincipalities)
                .ConfigureAwait(false);

            return samplePoint.Id;
        }

        /// <summary>
        /// Follows the same order of steps as AddAsync. The main record is updated in place,
        /// documents use the update call instead of the add call, and the log type is Changed.
        /// </summary>
        public async Task<int> UpdateAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities)
        {
            // The value returned to the caller is the id the repository gives back, while every
            // related step below uses samplePoint.Id from the object passed in.
            var samplePointId = await _samplePointRepository.UpdateAsync(samplePoint, updateSelections, userPrincipalities).ConfigureAwait(false);

            var documentIds = samplePoint.Documents.Select(document => document.Id);

            await _documentManager
                .UpdateAssociatedDocumentsAsync(documentIds, samplePoint.Id, ObjectType.SamplePoint)
                .ConfigureAwait(false);

            await _aliasManager
            .UpdateAsync(ObjectType.SamplePoint, samplePoint.Id, samplePoint.Aliases, userPrincipalities)
            .ConfigureAwait(false);

            await UpdateThresholdsAsync(samplePoint).ConfigureAwait(false);

            await UpdateCalculationsAsync(samplePoint).ConfigureAwait(false);

            await UpdateCalculationGroupsAsync(samplePoint).ConfigureAwait(false);

            await UpdateSamplePointGroupsAsync(samplePoint, updateSelections, userPrincipalities).ConfigureAwait(false);

            await UpdateLithologyAsync(samplePoint).ConfigureAwait(false);

            await UpdateConstructionAsync(samplePoint).ConfigureAwait(false);

            await UpdateFillAsync(samplePoint).ConfigureAwait(false);

            await _thresholdInstanceRepository.SyncAllAsync(userPrincipalities).ConfigureAwait(false);

            await _thresholdBreachRepository.CheckSamplePointAsync(samplePoint.Id).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.SamplePoint, samplePoint.Id, LogEntryType.Changed, userPrincipalities)
                .ConfigureAwait(false);

            return samplePointId;
        }

        /// <summary>
        /// Deletes and logs only; unlike RestoreAsync it neither re-syncs threshold instances nor
        /// checks breaches.
        /// </summary>
        public async Task DeleteAsync(int samplePointId, UserPrincipalities userPrincipalities)
        {
            await _samplePointRepository.DeleteAsync(samplePointId, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.SamplePoint, samplePointId, LogEntryType.Deleted, userPrincipalities)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Like DeleteAsync, archiving leaves threshold instances and breaches untouched.
        /// </summary>
        public async Task ArchiveAsync(int samplePointId, UserPrincipalities userPrincipalities)
        {
            await _samplePointRepository.ArchiveAsync(samplePointId, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.SamplePoint, samplePointId, LogEntryType.Archived, userPrincipalities)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// After restoring, thresholds are re-synced and this sample point is checked for breaches,
        /// as after an add or update, so it is evaluated again once active.
        /// </summary>
        public async Task RestoreAsync(int samplePointId, UserPrincipalities userPrincipalities)
        {
            await _samplePointRepository.RestoreAsync(samplePointId, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.SamplePoint, samplePointId, LogEntryType.Restored, userPrincipalities)
                .ConfigureAwait(false);

            await _thresholdInstanceRepository.SyncAllAsync(userPrincipalities).ConfigureAwait(false);

            await _thresholdBreachRepository.CheckSamplePointAsync(samplePointId).ConfigureAwait(false);

        }

        public async Task<DuplicateEntity> ValidateNameWithSiteAsync(string name, int siteId, int samplePointId)
        {
            // The second repository argument is always passed as null here. The sample point id
            // passed on lets the repository tell an existing record from a new one when matching
            // names within the site.
            return await _samplePointRepository.ValidateNameWithSiteAsync(name, null, siteId, samplePointId).ConfigureAwait(false);
        }

        public async Task<IEnumerable<SamplePoint>> GetSamplePointsBySiteIdAsync(int siteId)
        {
            return await _samplePointRepository.GetSamplePointsBySiteIdAsync(siteId).ConfigureAwait(false);
        }

        public async Task<GetSamplePointResult> GetSamplePointWithSiteDataByIdAsync(int samplePointId)
        {
            return await _samplePointRepository.GetSamplePointWithSiteDataByIdAsync(samplePointId).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the repository task directly without awaiting, so no extra async state machine
        /// is built.
        /// </summary>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointId)
        {
            return _samplePointRepository.GetAssociationsAsync(samplePointId);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Replaces the whole lithology set: everything stored is removed, then each item is added
        /// in list order, one awaited call at a time. An empty list leaves the sample point with no
        /// lithology. The construction and fill methods below follow the same remove-then-add
        /// pattern.
        /// </summary>
        private async Task UpdateLithologyAsync(SamplePoint samplePoint)
        {
            await _samplePointLithologyManager.RemoveAllForAsync(samplePoint.Id).ConfigureAwait(false);

            // add
            foreach (var item in samplePoint.Lithology)
            {
                await _samplePointLithologyManager.AddForAsync(samplePoint.Id, item).ConfigureAwait(false);
            }
        }

        private async Task UpdateConstructionAsync(SamplePoint samplePoint)
        {
            await _samplePointConstructionManager.RemoveAllForAsync(samplePoint.Id).ConfigureAwait(false);

            // add
            foreach (var item in samplePoint.Construction)
            {
                await _samplePointConstructionManager.AddForAsync(samplePoint.Id, item).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same remove-all-then-add pattern as lithology and construction, applied to fill.
        /// </summary>
        private async Task UpdateFillAsync(SamplePoint samplePoint)
        {
            await _samplePointFillManager.RemoveAllForAsync(samplePoint.Id).ConfigureAwait(false);

            // add
            foreach (var item in samplePoint.Fill)
            {
                await _samplePointFillManager.AddForAsync(samplePoint.Id, item).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Threshold links are diffed instead of rewritten. The stored threshold ids and the wanted
        /// ids go to the update service with an identity key selector, a callback to add one link
        /// and a callback to remove one. The update callback does nothing because an id link
        /// carries no other data to change.
        /// </summary>
        private async Task UpdateThresholdsAsync(SamplePoint samplePoint)
        {
            var previousThresholds = await _samplePointThresholdRepository.GetForAsync(samplePoint.Id).ConfigureAwait(false);

            var previousThresholdIds = previousThresholds.Select(x => x.Key);

            await _associatedObjectUpdateService.UpdateAsync(
                existingItem => existingItem,
                previousThresholdIds,
                samplePoint.ThresholdIds,
                item => _samplePointThresholdRepository.AddAsync(samplePoint.Id, item),
                (updated, existing) => Task.CompletedTask,
                item => _samplePointThresholdRepository.RemoveAsync(samplePoint.Id, item))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Calculations are replaced wholesale rather than diffed. Each pair is written as the
        /// calculation id and its type cast to int, e.g. a pair (5, type) stores 5 with the type's
        /// integer value.
        /// </summary>
        private async Task UpdateCalculationsAsync(SamplePoint samplePoint)
        {
            await _samplePointCalculationRepository.RemoveForAsync(samplePoint.Id).ConfigureAwait(false);

            // add
            foreach (var item in samplePoint.Calculations)
            {
                await _samplePointCalculationRepository.AddForAsync(samplePoint.Id, item.Key, (int)item.Value).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same diffing as thresholds: stored calculation group ids against the wanted ones, with
        /// add and remove per id and no update step.
        /// </summary>
        private async Task UpdateCalculationGroupsAsync(SamplePoint samplePoint)
        {
            var previousCalculationGroups = await _samplePointCalculationGroupRepository
                .GetForAsync(samplePoint.Id)
                .ConfigureAwait(false);

            IEnumerable<int> previousCalculationGroupIds = previousCalculationGroups.Select(x => x.Key);

            await _associatedObjectUpdateService.UpdateAsync(
                existingItem => existingItem,
                previousCalculationGroupIds,
                samplePoint.CalculationGroupIds,
                item => _samplePointCalculationGroupRepository.AddAsync(samplePoint.Id, item),
                (updated, existing) => Task.CompletedTask,
                item => _samplePointCalculationGroupRepository.RemoveAsync(samplePoint.Id, item))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// The current memberships are read from the group repository, but links are added and
        /// removed through the group-to-sample-point repository. Those calls also receive
        /// updateSelections and the user's principalities, which the threshold and calculation
        /// group diffs do not pass on.
        /// </summary>
        private async Task UpdateSamplePointGroupsAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities)
        {
            var previousSamplePointGroups = await _samplePointGroupRepository
                .GetForSamplePointAsync(
                    samplePoint.Id)
                .ConfigureAwait(false);

            IEnumerable<int> previousSamplePointGroupIds = previousSamplePointGroups.Select(x => x.Key);

            await _associatedObjectUpdateService.UpdateAsync(
                existingItem => existingItem,
                previousSamplePointGroupIds,
                samplePoint.SamplePointGroupIds,
                item => _samplePointGroupSamplePointRepository.AddSamplePointAsync(samplePoint.Id, item, updateSelections, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                item => _samplePointGroupSamplePointRepository.RemoveSamplePointAsync(samplePoint.Id, item, updateSelections, userPrincipalities))
                .ConfigureAwait(false);
        }

        #endregion
    }
}
