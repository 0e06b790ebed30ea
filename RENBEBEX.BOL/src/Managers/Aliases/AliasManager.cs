/*
 * Reads, adds, updates and removes the aliases attached to an object, mostly by passing calls on
 * to the alias repository. Reads give each alias a display name for its importer. Single adds and
 * updates first read the import processor options and strip every filter when conditional aliases
 * are off. The list overload of UpdateAsync combines these: it reads the stored aliases, updates
 * or adds each incoming one through the single-alias methods, then removes the stored ones left
 * unmatched.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Translations;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Aliases
{
    public class AliasManager : IAliasManager
    {
        private readonly IAliasRepository _aliasRepository;
        private readonly ITranslationService _translationService;
        private readonly IAutoImporterRepository _autoImportRepository;
        private readonly IImportProcessorOptionsRepository _importProcessorOptionsRepository;

        public AliasManager(IAliasRepository aliasRepository, ITranslationService translationService,  IAutoImporterRepository autoImportRepository,  IImportProcessorOptionsRepository importProcessorOptionsRepository)
        {
            _aliasRepository = aliasRepository;
            _translationService = translationService;
            _autoImportRepository = autoImportRepository;
            _importProcessorOptionsRepository = importProcessorOptionsRepository;
        }


        public Task<IEnumerable<AliasConflict>> CheckForConflictsAsync(AliasCheck aliasCheck)
        {
            return _aliasRepository.CheckForConflictsAsync(aliasCheck);
        }

        /// <summary>
        /// The repository is queried twice in total, however many aliases there are, because the
        /// importer list is read once up front. An alias with no importer gets the translated
        /// "AllImporters" text; one whose importer is missing from the filtered list gets an empty
        /// name.
        /// </summary>
        public async Task<IEnumerable<Alias>> GetForObjectAsync(ObjectType objectType, int? objectId)
        {
            var results = await _aliasRepository.GetByObjectIdAsync(objectType, objectId).ConfigureAwait(false);

            // Keeps importers whose id is -1 or positive, so an alias pointing at an importer with
            // id 0 or another negative id is shown with an empty name.
            var importers = (await _autoImportRepository.GetAllAsync().ConfigureAwait(false)).Where(a => a.Id == -1 || a.Id > 0).ToList();

            foreach (var alias in results)
            {
                if (!alias.ImporterId.HasValue)
                {
                    alias.ImporterName = _translationService.GetTranslation("AllImporters");
                }
                else
                {
                    // SingleOrDefault throws InvalidOperationException if the list holds two
                    // importers with the same id.
                    var importer = importers.SingleOrDefault(i => i.Id == alias.ImporterId);

                    alias.ImporterName = importer == null ? string.Empty : importer.Name;
                }
            }

            return results;
        }


        public Task RemoveAsync(int Id, UserPrincipalities userPrincipalities)
        {
            return _aliasRepository.RemoveAsync(Id, userPrincipalities);
        }

        public async Task<int> AddAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities)
        {
            var options = await _importProcessorOptionsRepository.GetAsync().ConfigureAwait(false);

            // The filters are cleared on the caller's own Alias object before saving, so the
            // caller sees the cleared fields afterwards. FilterUserDefinedValues must not be null
            // here.
            if (!options.ConditionalAliasesEnabled)
            {
                objectAlias.FilterSamplePointId = null;
                objectAlias.FilterVariableId = null;
                objectAlias.FilterDataSourceId = null;
                objectAlias.FilterSampleTypeId = null;
                objectAlias.FilterDataQualifierId = null;
                objectAlias.FilterTestMethod = null;
                objectAlias.FilterUserDefinedValues.Clear();
            }

            return await _aliasRepository.AddAsync(objectType, objectId, objectAlias, userPrincipalities).ConfigureAwait(false);
        }
        public async Task<int> UpdateAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities)
        {
            var options = await _importProcessorOptionsRepository.GetAsync().ConfigureAwait(false);

            if (!options.ConditionalAliasesEnabled)
            {
                objectAlias.FilterSamplePointId = null;
                objectAlias.FilterVariableId = null;
                objectAlias.FilterDataSourceId = null;
                objectAlias.FilterSampleTypeId = null;
                objectAlias.FilterDataQualifierId = null;
                objectAlias.FilterTestMethod = null;
                objectAlias.FilterUserDefinedValues.Clear();
            }


            return await _aliasRepository.UpdateAsync(objectType, objectId, objectAlias, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Each stored alias can be matched at most once, because a match is taken out of the
        /// working list. For example, with stored A (id 5) and B (id 6), and new A' (id 5) and C
        /// (id 0), A' is saved as id 5, C is added, and B is removed.
        /// </summary>
        public async Task UpdateAsync(ObjectType objectType, int objectId, IEnumerable<Alias> newAliases, UserPrincipalities userPrincipalities)
        {
            var existingAliases = await GetForObjectAsync(objectType, objectId).ConfigureAwait(false);

            // Store the list of existing aliases to compare against

            var existingList = new List<Alias>(existingAliases);

            foreach (var alias in newAliases)
            {
                // Find the existing alias for the new one

                var matchingAlias = existingList.FirstOrDefault(a => a.Id == alias.Id || a.ToString() == alias.ToString());

                if (matchingAlias != null)
                {
                    // For each new alias - update its ID to match it and update the database

                    alias.Id = matchingAlias.Id;

                    // Calling this class's single-alias UpdateAsync, not the repository, applies
                    // the same filter stripping that a single update gets.
                    await UpdateAsync(objectType, objectId, alias, userPrincipalities).ConfigureAwait(false);

                    // Remove it from the list so that we know it is in.

                    existingList.Remove(matchingAlias);
                }
                else
                {
                    // Cannot find alias previously so add this as a new one

                    alias.Id = 0;

                    // The id that AddAsync returns is not copied back, so the alias keeps Id 0.
                    await AddAsync(objectType, objectId, alias, userPrincipalities).ConfigureAwait(false);
                }
            }

            // Anything remaining in the existing list needs to be removed

            foreach (var alias in existingList)
            {
                // Removals run only after every add and update has finished.
                await RemoveAsync(alias.Id, userPrincipalities).ConfigureAwait(false);
            }
        }
    }
}
