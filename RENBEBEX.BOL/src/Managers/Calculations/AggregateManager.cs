/*
 * Loads and saves an aggregate calculation together with its linked records: documents, filter
 * strings, sample point groups, sample points, calculation groups, data sources and sample types.
 * GetAsync reads the core record and then, only when it exists, fills each list from its own
 * repository. AddAsync and UpdateAsync write the core record first, so a new aggregate has its Id.
 * They then make the calculation-order entry match IsActive, rewrite every association from the
 * aggregate's lists, and finally write an object log entry. Sample points and calculation groups
 * share one repository and are told apart by the sign of their ids.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class AggregateManager : IAggregateManager
    {
        private readonly IAggregateRepository _aggregateRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        /// <summary>
        /// Holds both sample point links and calculation group links for the aggregate; a boolean
        /// flag on write and the sign of the key on read separate the two kinds.
        /// </summary>
        private readonly ICalculationSamplePointRepository _calculationSamplePointRepository;
        private readonly IAggregateSamplePointGroupRepository _aggregateSamplePointGroupRepository;
        private readonly IAggregateDataSourceRepository _aggregateDataSourceRepository;
        private readonly IAggregateSampleTypeRepository _aggregateSampleTypeRepository;
        /// <summary>
        /// Given an association repository, the aggregate Id and the wanted id list; used for
        /// sample point groups, data sources and sample types.
        /// </summary>
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IDocumentManager _documentManager;
        /// <summary>
        /// AddAsync and UpdateAsync keep the entry here for this aggregate in step with IsActive.
        /// </summary>
        private readonly ICalculationOrderRepository _calculationOrderRepository;
        private readonly IAggregateFilterStringRepository _aggregateFilterStringRepository;

        public AggregateManager(IAggregateRepository aggregateRepository, IObjectLogRepository objectLogRepository,
            ICalculationSamplePointRepository calculationSamplePointRepository,
            IAggregateSamplePointGroupRepository aggregateSamplePointGroupRepository,
            IAggregateDataSourceRepository aggregateDataSourceRepository,
            IAggregateSampleTypeRepository aggregateSampleTypeRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService, IDocumentManager documentManager,
            ICalculationOrderRepository calculationOrderRepository,
            IAggregateFilterStringRepository aggregateFilterStringRepository)
        {
            _aggregateRepository = aggregateRepository;
            _objectLogRepository = objectLogRepository;
            _calculationSamplePointRepository = calculationSamplePointRepository;
            _aggregateSamplePointGroupRepository = aggregateSamplePointGroupRepository;
            _aggregateDataSourceRepository = aggregateDataSourceRepository;
            _aggregateSampleTypeRepository = aggregateSampleTypeRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _documentManager = documentManager;
            _calculationOrderRepository = calculationOrderRepository;
            _aggregateFilterStringRepository = aggregateFilterStringRepository;
        }

        /// <summary>
        /// Returns null when the repository finds no aggregate. Otherwise it appends each
        /// association to the lists already on the returned object.
        /// </summary>
        public async Task<Aggregate> GetAsync(int aggregateId)
        {
            var aggregate = await _aggregateRepository.GetAsync(aggregateId).ConfigureAwait(false);

            // A missing aggregate skips every association query.
            if (aggregate != null)
            {
                var associatedDocuments =
                    await _documentManager.GetByIdAndTypeAsync(aggregateId, ObjectType.Aggregate).ConfigureAwait(false);
                aggregate.Documents.AddRange(associatedDocuments);

                // Filter strings
                var uniqueFilterStrings = await _aggregateFilterStringRepository.GetForAsync(aggregate.Id).ConfigureAwait(false);
                aggregate.FilterStrings.AddRange(uniqueFilterStrings);

                // Sample Point Groups
                var samplePointGroupIds = await _aggregateSamplePointGroupRepository.GetForAsync(aggregate.Id).ConfigureAwait(false);
                aggregate.SamplePointGroupIds.AddRange(samplePointGroupIds);

                // Sample Points & Calculation Groups
                var samplePointsAndCalucationGroups = await _calculationSamplePointRepository
                    .GetForCalculationAsync(aggregateId, CalculationType.Aggregate, false).ConfigureAwait(false);

                // Positive keys are sample points and negative keys are calculation groups, while
                // a key of zero lands in neither list. Example: keys {12, -3, 7} give
                // SamplePointIds [12, 7] and CalculationGroupIds [-3]. Group ids keep their minus
                // sign, which is the form UpdateSamplePointsAndCalculationGroupsAsync expects
                // before it applies Math.Abs.
                var samplePointIds = samplePointsAndCalucationGroups.Where(x => x.Key > 0).Select(x => x.Key).ToList();
                aggregate.SamplePointIds.AddRange(samplePointIds);

                var calculationGroupIds = samplePointsAndCalucationGroups.Where(x => x.Key < 0).Select(x => x.Key).ToList();
                aggregate.CalculationGroupIds.AddRange(calculationGroupIds);

                // Data Sources
                var dataSourceIds = await _aggregateDataSourceRepository.GetForAsync(aggregate.Id).ConfigureAwait(false);
                aggregate.DataSourceIds.AddRange(dataSourceIds);

                // Sample Types
                var sampleTypeIds = await _aggregateSampleTypeRepository.GetForAsync(aggregate.Id).ConfigureAwait(false);
                aggregate.SampleTypeIds.AddRange(sampleTypeIds);
            }

            return aggregate;
        }

        /// <summary>
        /// Returns the Id the repository assigns. Every association write below uses aggregate.Id,
        /// so the insert must come first.
        /// </summary>
        public async Task<int> AddAsync(Aggregate aggregate, UserPrincipalities userPrincipalities)
        {
            aggregate.UpdateUserId = userPrincipalities.GetDesktopUserId();

            // With no FrequencyId the frequency stays 0; otherwise the repository derives it from
            // FrequencyId and StartId.
            var frequency = (byte)0;
            if (aggregate.FrequencyId.HasValue)
            {
                frequency = await _aggregateRepository.GetFrequencyAsync(
                    aggregate.FrequencyId.GetValueOrDefault(), aggregate.StartId).ConfigureAwait(false);
            }

            // The aggregate object is given the new Id here, so callers holding the same instance
            // see it too.
            aggregate.Id = await _aggregateRepository.AddAsync(aggregate, frequency, userPrincipalities).ConfigureAwait(false);

            // An active aggregate gets a calculation-order entry, and an inactive one has any
            // entry removed.
            if (aggregate.IsActive)
            {
                await _calculationOrderRepository
                    .AddAsync(aggregate.Id, CalculationType.Aggregate).ConfigureAwait(false);
            }
            else
            {
                await _calculationOrderRepository
                    .DeleteAsync(aggregate.Id, CalculationType.Aggregate).ConfigureAwait(false);
            }

            // Filter strings
            await UpdateFilterStringsAsync(aggregate.Id, aggregate.FilterStrings).ConfigureAwait(false);

            // Documents
            var documentIds = aggregate.Documents.Select(document => document.Id);
            // New aggregates go through AddAssociatedDocumentsAsync, while UpdateAsync uses
            // UpdateAssociatedDocumentsAsync for the same id list.
            await _documentManager
                .AddAssociatedDocumentsAsync(documentIds, aggregate.Id, ObjectType.Aggregate).ConfigureAwait(false);

            // Sample Point Groups
            await _associatedObjectUpdateService
                .UpdateAsync(_aggregateSamplePointGroupRepository, aggregate.Id, aggregate.SamplePointGroupIds).ConfigureAwait(false);

            // Sample Points & Calculation Groups
            await UpdateSamplePointsAndCalculationGroupsAsync(aggregate).ConfigureAwait(false);

            // Data Sources
            await _associatedObjectUpdateService
                .UpdateAsync(_aggregateDataSourceRepository, aggregate.Id, aggregate.DataSourceIds).ConfigureAwait(false);

            // Sample Types
            await _associatedObjectUpdateService
                .UpdateAsync(_aggregateSampleTypeRepository, aggregate.Id, aggregate.SampleTypeIds).ConfigureAwait(false);

            // Log creation
            await _objectLogRepository
                .AddAsync(ObjectType.Aggregate, aggregate.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return aggregate.Id;
        }

        /// <summary>
        /// Follows the same steps as AddAsync, but updates the existing record, replaces document
        /// links instead of adding them, and logs Changed.
        /// </summary>
        public async Task UpdateAsync(Aggregate aggregate, UserPrincipalities userPrincipalities)
        {
            aggregate.UpdateUserId = userPrincipalities.GetDesktopUserId();

            var frequency = (byte)0;
            if (aggregate.FrequencyId.HasValue)
            {
                frequency = await _aggregateRepository.GetFrequencyAsync(
                    aggregate.FrequencyId.GetValueOrDefault(), aggregate.StartId).ConfigureAwait(false);
            }

            await _aggregateRepository
                .UpdateAsync(aggregate, frequency, userPrincipalities).ConfigureAwait(false);

            if (aggregate.IsActive)
            {
                // The entry is added only when none exists. This way an aggregate that was already
                // active still has a single calculation-order entry after the update.
                var isActive = await _calculationOrderRepository
                    .ExistsAsync(aggregate.Id, CalculationType.Aggregate).ConfigureAwait(false);
                if (!isActive)
                {
                    await _calculationOrderRepository
                        .AddAsync(aggregate.Id, CalculationType.Aggregate).ConfigureAwait(false);
                }
            }
            else
            {
                await _calculationOrderRepository
                    .DeleteAsync(aggregate.Id, CalculationType.Aggregate).ConfigureAwait(false);
            }

            // Filter strings
            await UpdateFilterStringsAsync(aggregate.Id, aggregate.FilterStrings).ConfigureAwait(false);

            // Documents
            var documentIds = aggregate.Documents.Select(document => document.Id);
            await _documentManager
                .UpdateAssociatedDocumentsAsync(documentIds, aggregate.Id, ObjectType.Aggregate).ConfigureAwait(false);

            // Sample Point Groups
            await _associatedObjectUpdateService
                .UpdateAsync(_aggregateSamplePointGroupRepository, aggregate.Id, aggregate.SamplePointGroupIds).ConfigureAwait(false);

            // Sample Points & Calculation Groups
            await UpdateSamplePointsAndCalculationGroupsAsync(aggregate).ConfigureAwait(false);

            // Data Sources
            await _associatedObjectUpdateService
                .UpdateAsync(_aggregateDataSourceRepository, aggregate.Id, aggregate.DataSourceIds).ConfigureAwait(false);

            // Sample Types
            await _associatedObjectUpdateService
                .UpdateAsync(_aggregateSampleTypeRepository, aggregate.Id, aggregate.SampleTypeIds).ConfigureAwait(false);

            // Log change
            await _objectLogRepository
                .AddAsync(ObjectType.Aggregate, aggregate.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Only the core record and the log are touched here; the association repositories are not
        /// called.
        /// </summary>
        public async Task DeleteAsync(int aggregateId, UserPrincipalities userPrincipalities)
        {
            await _aggregateRepository.DeleteAsync(aggregateId, userPrincipalities).ConfigureAwait(false);

            // Log deletion
            await _objectLogRepository
                .AddAsync(ObjectType.Aggregate, aggregateId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Mirrors DeleteAsync, logging Restored instead of Deleted.
        /// </summary>
        public async Task RestoreAsync(int aggregateId, UserPrincipalities userPrincipalities)
        {
            await _aggregateRepository.RestoreAsync(aggregateId, userPrincipalities).ConfigureAwait(false);

            // Log restoration
            await _objectLogRepository
                .AddAsync(ObjectType.Aggregate, aggregateId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }

        public Task<IEnumerable<AggregateFrequency>> GetFrequenciesAsync()
        {
            return _aggregateRepository.GetFrequenciesAsync();
        }

        /// <summary>
        /// Replaces all sample point and calculation group links. It removes every stored link and
        /// then re-adds one per id, so an empty list leaves no links. Sample points are written
        /// with the flag false. Calculation groups are written with the flag true and the absolute
        /// id, for example -3 is stored as 3. Duplicate ids are each added again.
        /// </summary>
        private async Task UpdateSamplePointsAndCalculationGroupsAsync(Aggregate aggregate)
        {
            await _calculationSamplePointRepository
                .RemoveAllAsync(aggregate.Id, CalculationType.Aggregate).ConfigureAwait(false);

            foreach (var samplePointId in aggregate.SamplePointIds)
            {
                await _calculationSamplePointRepository
                    .AddAsync(aggregate.Id, CalculationType.Aggregate, false, samplePointId).ConfigureAwait(false);
            }

            foreach (var calculationGroupId in aggregate.CalculationGroupIds)
            {
                await _calculationSamplePointRepository
                    .AddAsync(aggregate.Id, CalculationType.Aggregate, true, Math.Abs(calculationGroupId)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Uses the same remove-all-then-add pattern for filter strings. An empty sequence clears
        /// them all, and each duplicate string is added again.
        /// </summary>
        private async Task UpdateFilterStringsAsync(int aggregateId, IEnumerable<string> filterStrings)
        {
            await _aggregateFilterStringRepository.RemoveAllAsync(aggregateId).ConfigureAwait(false);

            foreach (var filterString in filterStrings)
            {
                await _aggregateFilterStringRepository.AddAsync(aggregateId, filterString).ConfigureAwait(false);
            }
        }
    }
}
