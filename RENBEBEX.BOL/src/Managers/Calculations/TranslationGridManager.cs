/*
 * Manages translation grids together with their linked location, data source and sample type id
 * lists, their calculation order entry, their grid data rows and their object log. Reads fill the
 * three id lists from their link repositories. Adds and updates save the grid, then sync each list
 * through the associated object update service, then write a log entry. Delete and restore act
 * only on grids that load and log after the repository call.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class TranslationGridManager : ITranslationGridManager
    {
        #region Members

        private readonly ITranslationGridRepository _translationGridRepository;
        private readonly ITranslationGridLocationRepository _translationGridLocationRepository;
        private readonly ITranslationGridDataSourceRepository _translationGridDataSourceRepository;
        private readonly ITranslationGridSampleTypeRepository _translationGridSampleTypeRepository;
        private readonly ICalculationOrderRepository _calculationOrderRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

        #endregion

        #region Construction

        public TranslationGridManager(ITranslationGridRepository translationGridRepository,
            ITranslationGridLocationRepository translationGridLocationRepository,
            ITranslationGridDataSourceRepository translationGridDataSourceRepository,
            ITranslationGridSampleTypeRepository translationGridSampleTypeRepository,
            ICalculationOrderRepository calculationOrderRepository,
            IObjectLogRepository objectLogRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService)
        {
            _translationGridRepository = translationGridRepository;
            _translationGridLocationRepository = translationGridLocationRepository;
            _translationGridDataSourceRepository = translationGridDataSourceRepository;
            _translationGridSampleTypeRepository = translationGridSampleTypeRepository;
            _calculationOrderRepository = calculationOrderRepository;
            _objectLogRepository = objectLogRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// AddRange appends to whatever the grid built by the repository already holds in these
        /// lists, rather than replacing it.
        /// </summary>
        public async Task<TranslationGrid?> GetAsync(int translationGridId)
        {
            var grid = await _translationGridRepository.GetAsync(translationGridId).ConfigureAwait(false);

            if (grid != null)
            {
                // associated location ids
                grid.LocationIds.AddRange(await _translationGridLocationRepository.GetForAsync(translationGridId).ConfigureAwait(false));

                // associated data source ids
                grid.DataSourceIds.AddRange(await _translationGridDataSourceRepository.GetForAsync(translationGridId).ConfigureAwait(false));

                // associated sample type ids
                grid.SampleTypeIds.AddRange(await _translationGridSampleTypeRepository.GetForAsync(translationGridId).ConfigureAwait(false));
            }

            return grid;
        }

        /// <summary>
        /// The grid is saved first so that its new id exists before the calculation order entry and
        /// the link rows are written against it. The id is set on the passed grid so every later
        /// call uses it.
        /// </summary>
        public async Task<int> AddAsync(TranslationGrid translationGrid, UserPrincipalities userPrincipalities)
        {
            translationGrid.Id = await _translationGridRepository.AddAsync(translationGrid, userPrincipalities).ConfigureAwait(false);
            await _calculationOrderRepository.AddAsync(translationGrid.Id, CalculationType.TranslationGrid)
                .ConfigureAwait(false);

            // associated object updates
            await _associatedObjectUpdateService.UpdateAsync(_translationGridLocationRepository, translationGrid.Id, translationGrid.LocationIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_translationGridDataSourceRepository, translationGrid.Id, translationGrid.DataSourceIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_translationGridSampleTypeRepository, translationGrid.Id, translationGrid.SampleTypeIds).ConfigureAwait(false);

            // log			
            await _objectLogRepository.AddAsync(ObjectType.TranslationGrid, translationGrid.Id, LogEntryType.CreatedManually, userPrincipalities)
                .ConfigureAwait(false);

            return translationGrid.Id;
        }

        /// <summary>
        /// The stored grid is read before the update so its old ObjectType can be compared with the
        /// incoming one.
        /// </summary>
        public async Task UpdateAsync(TranslationGrid translationGrid, UserPrincipalities userPrincipalities)
        {
            var currentGrid = await _translationGridRepository.GetAsync(translationGrid.Id).ConfigureAwait(false);

            // Adds a calculation order entry when none exists, so every updated grid ends up with
            // one.
            if (!await _calculationOrderRepository.ExistsAsync(translationGrid.Id, CalculationType.TranslationGrid).ConfigureAwait(false))
            {
                await _calculationOrderRepository.AddAsync(translationGrid.Id, CalculationType.TranslationGrid).ConfigureAwait(false);
            }

            // When the ObjectType changes, all location links are removed first, and the sync
            // below then writes the incoming LocationIds against an empty set. A grid that does
            // not load skips this step but is still updated.
            if (currentGrid != null 
                && currentGrid.ObjectType != translationGrid.ObjectType)
            {
                await _translationGridLocationRepository.RemoveAllAsync(translationGrid.Id).ConfigureAwait(false);
            }

            // The grid row is updated before its links, and the Changed entry is logged only after
            // all three lists are synced.
            await _translationGridRepository.UpdateAsync(translationGrid, userPrincipalities).ConfigureAwait(false);

            // associated object updates
            await _associatedObjectUpdateService.UpdateAsync(_translationGridLocationRepository, translationGrid.Id, translationGrid.LocationIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_translationGridDataSourceRepository, translationGrid.Id, translationGrid.DataSourceIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_translationGridSampleTypeRepository, translationGrid.Id, translationGrid.SampleTypeIds).ConfigureAwait(false);

            // log
            await _objectLogRepository.AddAsync(ObjectType.TranslationGrid, translationGrid.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<IEnumerable<TranslationGridData>> GetDataAsync(int translationGridId, int objectId)
        {
            return await _translationGridRepository.GetDataAsync(translationGridId, objectId).ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces rather than merges: all data for the grid and object pair is removed before
        /// gridData is added, so an empty gridData leaves the pair with no data.
        /// </summary>
        public async Task UpdateDataAsync(int translationGridId, int objectId, IEnumerable<TranslationGridData> gridData)
        {
            // remove existing data for grid and object
            await _translationGridRepository.RemoveDataAsync(translationGridId, objectId).ConfigureAwait(false);

            // add new data
            await _translationGridRepository.AddDataAsync(translationGridId, objectId, gridData).ConfigureAwait(false);
        }

        /// <summary>
        /// A grid id that does not load is ignored, with no error and no log entry.
        /// </summary>
        public async Task DeleteAsync(int translationGridId, UserPrincipalities userPrincipalities)
        {
            var translationGrid = await _translationGridRepository.GetAsync(translationGridId).ConfigureAwait(false);
            if (translationGrid != null)
            {
                await _translationGridRepository.DeleteAsync(translationGrid.Id, userPrincipalities).ConfigureAwait(false);
                await _objectLogRepository.AddAsync(ObjectType.TranslationGrid, translationGrid.Id, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Restores and logs only when the grid loads; otherwise nothing happens.
        /// </summary>
        public async Task RestoreAsync(int translationGridId, UserPrincipalities userPrincipalities)
        {
            var translationGrid = await _translationGridRepository.GetAsync(translationGridId).ConfigureAwait(false);
            if (translationGrid != null)
            {
                await _translationGridRepository.RestoreAsync(translationGrid.Id, userPrincipalities).ConfigureAwait(false);
                await _objectLogRepository.AddAsync(ObjectType.TranslationGrid, translationGrid.Id, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
            }
        }

        #endregion
    }
}
