/*
 * Loads importer event groups and replaces each group's name, and the name of each event inside
 * it, with the cleaned resource key. The names are only cleaned through CleanResourceKey, not
 * translated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Interfaces.Managers.ImporterEvents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.ImporterEvents
{
    public class ImporterEventManager : IImporterEventManager
    {
        private readonly IImporterEventsRepository _importerEventsRepository;
        private readonly ITranslationService _translationService;
        
        public ImporterEventManager(IImporterEventsRepository importerEventsRepository,
            ITranslationService translationService)
        {
            _importerEventsRepository = importerEventsRepository;
            _translationService = translationService;
        }
        public async Task<IEnumerable<ImporterEventGroup>> GetEventGroupsAsync()
        {
            var groups = await _importerEventsRepository.GetGroupedAsync().ConfigureAwait(false);
            // ToList iterates a materialised copy of the sequence. The names are changed on the
            // group and event objects themselves, and the original groups sequence is returned.
            foreach (var group in groups.ToList())
            {
                group.Name = _translationService.CleanResourceKey(group.Name);
                foreach (var importEvent in group.ImportEvents)
                {
                    importEvent.Name = _translationService.CleanResourceKey(importEvent.Name);
                }
            }

            return groups;
        }
    }
}
