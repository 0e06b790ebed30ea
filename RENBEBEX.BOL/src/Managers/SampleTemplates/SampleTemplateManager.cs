/*
 * Manages sample templates and the records attached to each: cost history, ordered variables,
 * variable suites, containers and associated documents, plus archive, delete, restore and
 * object-log entries. Writes save the template row first to get or confirm its Id, then write each
 * kind of child record keyed on that Id, then log the action. Costs and containers are synced
 * through the associated object update service with add, update and remove callbacks. Variables
 * and variable suites are deleted and re-inserted in full. Reads load the template and then append
 * each child list separately.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.SampleTemplates
{
    public class SampleTemplateManager : ISampleTemplateManager
    {
        private readonly ISampleTemplateRepository _sampleTemplateRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly ISampleTemplateCostHistoryRepository _sampleTemplateCostRepository;
        private readonly ISampleTemplateVariableRepository _sampleTemplateVariableRepository;
        private readonly ISampleTemplateContainerRepository _sampleTemplateContainerRepository;
        private readonly ISampleTemplateVariableSuiteRepository _sampleTemplateVariableSuiteRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IDocumentManager _documentManager;
        private readonly IFieldOptionsRepository _fieldOptionsRepository;

        public SampleTemplateManager(
            ISampleTemplateRepository sampleTemplateRepository,
            IUsersRepository usersRepository,
            ISampleTemplateCostHistoryRepository sampleTemplateCostRepository,
            ISampleTemplateVariableRepository sampleTemplateVariableRepository,
            ISampleTemplateContainerRepository sampleTemplateContainerRepository,
            ISampleTemplateVariableSuiteRepository sampleTemplateVariableSuiteRepository,
            IObjectLogRepository objectLogRepository,
            IOptionsRepository optionsRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService,
            IDocumentManager documentManager,
            IFieldOptionsRepository fieldOptionsRepository)
        {
            _sampleTemplateRepository = sampleTemplateRepository;
            _usersRepository = usersRepository;
            _sampleTemplateCostRepository = sampleTemplateCostRepository;
            _sampleTemplateVariableRepository = sampleTemplateVariableRepository;
            _sampleTemplateContainerRepository = sampleTemplateContainerRepository;
            _sampleTemplateVariableSuiteRepository = sampleTemplateVariableSuiteRepository;
            _objectLogRepository = objectLogRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _documentManager = documentManager;
            _fieldOptionsRepository = fieldOptionsRepository;
        }

        public async Task AddAsync(SampleTemplate sampleTemplate, UserPrincipalities userPrincipalities)
        {
            // Zeroing the Id before the save and assigning the returned value means every child
            // record below is written against the new template's Id, and the caller's object
            // carries that Id afterwards.
            sampleTemplate.Id = 0;
            sampleTemplate.Id = await _sampleTemplateRepository.SaveAsync(sampleTemplate, userPrincipalities).ConfigureAwait(false);

            foreach (var cost in sampleTemplate.CostHistory)
            {
                // Each cost's own Id is cleared before it is added, so any Id the incoming cost
                // carries is not passed to AddAsync.
                cost.Id = 0;
                await _sampleTemplateCostRepository.AddAsync(sampleTemplate.Id, cost).ConfigureAwait(false);
            }

            // Reuses the replace-all variable logic, which removes any variables stored for this
            // Id and then numbers the list from 1 in order.
            await UpdateVariablesAsync(sampleTemplate).ConfigureAwait(false);

            foreach (var sampleTemplateVariableSuiteId in sampleTemplate.VariableSuiteIds)
            {
                await _sampleTemplateVariableSuiteRepository.AddAsync(sampleTemplate.Id, sampleTemplateVariableSuiteId).ConfigureAwait(false);
            }

            foreach (var sampleTemplateContainer in sampleTemplate.Containers)
            {
                await _sampleTemplateContainerRepository.AddAsync(sampleTemplate.Id, sampleTemplateContainer).ConfigureAwait(false);
            }

            // Only the document Ids are passed on; the document manager links them to this
            // template under object type SampleTemplate.
            var documentIds = sampleTemplate.Documents.Select(document => document.Id);

            await _documentManager.AddAssociatedDocumentsAsync(
                documentIds,
                sampleTemplate.Id,
                Domain.Enums.Objects.ObjectType.SampleTemplate).ConfigureAwait(false);

            // The creation log entry comes last, so an exception in any earlier write leaves no
            // CreatedManually entry.
            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.SampleTemplate,
                sampleTemplate.Id,
                Domain.Enums.Objects.LogEntryType.CreatedManually,
                userPrincipalities).ConfigureAwait(false);
        }

        public async Task ArchiveAsync(int sampleTemplateId, UserPrincipalities userPrincipalities)
        {
            // Archive, delete and restore each pass the state change to the repository and then
            // log it with the matching entry type. The log is skipped if the repository call
            // throws.
            await _sampleTemplateRepository.ArchiveAsync(sampleTemplateId, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.SampleTemplate,
                sampleTemplateId,
                Domain.Enums.Objects.LogEntryType.Archived,
                userPrincipalities).ConfigureAwait(false);
        }

        public async Task DeleteAsync(int sampleTemplateId, UserPrincipalities userPrincipalities)
        {
            await _sampleTemplateRepository.DeleteAsync(sampleTemplateId, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.SampleTemplate,
                sampleTemplateId,
                Domain.Enums.Objects.LogEntryType.Deleted,
                userPrincipalities).ConfigureAwait(false);
        }

        public Task<IEnumerable<SampleTemplate>> GetArchivedAsync() => 
            _sampleTemplateRepository.GetArchivedAsync();

        public Task<IEnumerable<Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int sampleTemplateId) => 
            _sampleTemplateRepository.GetAssociationsAsync(sampleTemplateId);

        public async Task<SampleTemplate> GetAsync(int sampleTemplateId)
        {
            // A null template skips all lookups and is returned as null. Otherwise each child list
            // is appended with AddRange onto the returned template, in the order costs, variables,
            // suites, containers, documents.
            var sampleTemplate = await _sampleTemplateRepository.GetByIdAsync(sampleTemplateId).ConfigureAwait(false);

            if (sampleTemplate != null)
            {
                // A missing user yields an empty UpdateUsername rather than null.
                var dbUser = await _usersRepository.GetByIdAsync(sampleTemplate.UpdateUserId).ConfigureAwait(false);
                sampleTemplate.UpdateUsername = dbUser?.Name ?? string.Empty;
                 
                var costHistory = await _sampleTemplateCostRepository.GetForIdAsync(sampleTemplateId).ConfigureAwait(false);
                sampleTemplate.CostHistory.AddRange(costHistory);

                // Passes true for the flag that GetSampleTemplatesForFieldOnlyAsync takes from
                // FieldOptions.UseVariableLongNames.
                var variables = await _sampleTemplateVariableRepository.GetForIdAsync(sampleTemplateId, true).ConfigureAwait(false);
                sampleTemplate.Variables.AddRange(variables);

                var variableSuites = await _sampleTemplateVariableSuiteRepository.GetForIdAsync(sampleTemplateId).ConfigureAwait(false);
                sampleTemplate.VariableSuiteIds.AddRange(variableSuites);

                var containers = await _sampleTemplateContainerRepository.GetForIdAsync(sampleTemplateId).ConfigureAwait(false);
                sampleTemplate.Containers.AddRange(containers);

                var documents = await _documentManager.GetByIdAndTypeAsync(
                    sampleTemplate.Id,
                    Domain.Enums.Objects.ObjectType.SampleTemplate).ConfigureAwait(false);

                sampleTemplate.Documents.AddRange(documents);
            }

            return sampleTemplate;
        }

        public async Task<SampleTemplate> GetByNameAsync(string name)
        {
            var sampleTemplate = await _sampleTemplateRepository.GetByNameAsync(name).ConfigureAwait(false);

            if (sampleTemplate != null)
            {
                // Unlike GetAsync, only the update user name is filled in here; cost history,
                // variables, suites, containers and documents are not loaded.
                var dbUser = await _usersRepository.GetByIdAsync(sampleTemplate.UpdateUserId).ConfigureAwait(false);
                sampleTemplate.UpdateUsername = dbUser?.Name ?? string.Empty;
            }

            return sampleTemplate;
        }

        public Task<IEnumerable<SampleTemplate>> GetDeletedAsync() =>
            _sampleTemplateRepository.GetDeletedAsync();

        public async Task<IEnumerable<SampleTemplate>> GetSampleTemplatesForFieldOnlyAsync()
        {
            var allSampleTemplates = await _sampleTemplateRepository.GetAllForFieldAsync().ConfigureAwait(false);

            // Keeps only templates that have a DataSource whose ShowInMPField is true; a null
            // ShowInMPField counts as false through GetValueOrDefault. ToList fixes the filtered
            // set, so the loop below and the return work on the same objects.
            allSampleTemplates = allSampleTemplates.Where(x => x.DataSource != null && x.DataSource.ShowInMPField.GetValueOrDefault()).ToList();
            // Field options are read once, and their UseVariableLongNames flag applies to the
            // variables of every template in the loop.
            FieldOptions options = await _fieldOptionsRepository.GetAsync().ConfigureAwait(false);
            foreach (var sampleTemplate in allSampleTemplates) 
            {
                var variables = await _sampleTemplateVariableRepository.GetForIdAsync(sampleTemplate.Id, options.UseVariableLongNames).ConfigureAwait(false);
                sampleTemplate.Variables.AddRange(variables);

                var containers = await _sampleTemplateContainerRepository.GetForIdAsync(sampleTemplate.Id).ConfigureAwait(false);
                sampleTemplate.Containers.AddRange(containers);
            }

            return allSampleTemplates;
        }

        public async Task RestoreAsync(int sampleTemplateId, UserPrincipalities userPrincipalities)
        {
            await _sampleTemplateRepository.RestoreAsync(sampleTemplateId, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.SampleTemplate,
                sampleTemplateId,
                Domain.Enums.Objects.LogEntryType.Restored,
                userPrincipalities).ConfigureAwait(false);
        }

        public async Task UpdateAsync(SampleTemplate sampleTemplate, UserPrincipalities userPrincipalities)
        {
            // The template row is saved before any child records. The child updates then run in
            // sequence: costs, variables, suites, containers and documents, with the Changed log
            // entry last.
            await _sampleTemplateRepository.SaveAsync(sampleTemplate, userPrincipalities).ConfigureAwait(false);
            await UpdateCostsAsync(sampleTemplate).ConfigureAwait(false);
            await UpdateVariablesAsync(sampleTemplate).ConfigureAwait(false);
            await UpdateVariableSuitesAsync(sampleTemplate).ConfigureAwait(false);
            await UpdateContainersAsync(sampleTemplate).ConfigureAwait(false);

            var documentIds = sampleTemplate.Documents.Select(document => document.Id);

            await _documentManager.UpdateAssociatedDocumentsAsync(
                documentIds,
                sampleTemplate.Id,
                Domain.Enums.Objects.ObjectType.SampleTemplate).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.SampleTemplate,
                sampleTemplate.Id,
                Domain.Enums.Objects.LogEntryType.Changed,
                userPrincipalities).ConfigureAwait(false);
        }

        private async Task UpdateCostsAsync(SampleTemplate sampleTemplate)
        {
            // Current costs are read from storage and passed to the update service with the edited
            // list, the cost Id as key and three callbacks: add, update and remove.
            var originalCostHistory = await _sampleTemplateCostRepository.GetForIdAsync(sampleTemplate.Id).ConfigureAwait(false);
            // The update callback writes only when Cost differs. For example, 12.5 stored and 12.5
            // edited issues no call, while 12.5 stored and 15 edited calls UpdateAsync.
            await _associatedObjectUpdateService.UpdateAsync(
                cost => cost.Id,
                originalCostHistory,
                sampleTemplate.CostHistory,
                cost =>
                {
                    // Costs being added have their Id cleared before insertion.
                    cost.Id = 0;
                    return _sampleTemplateCostRepository.AddAsync(sampleTemplate.Id, cost);
                },
                (updated, existing) => updated.Cost == existing.Cost ? Task.CompletedTask : _sampleTemplateCostRepository.UpdateAsync(updated),
                cost => _sampleTemplateCostRepository.RemoveAsync(cost))
                .ConfigureAwait(false);
        }

        private async Task UpdateContainersAsync(SampleTemplate sampleTemplate)
        {
            var originalContainers = await _sampleTemplateContainerRepository.GetForIdAsync(sampleTemplate.Id).ConfigureAwait(false);
            // Containers are keyed by type and preservative joined with "::", so ContainerTypeId 3
            // with PreservativeId 7 gives "3::7" and a container's identity is that pair rather
            // than an Id. The update callback writes only when Quantity differs.
            await _associatedObjectUpdateService.UpdateAsync(
                container => container.ContainerTypeId.ToString() + "::" + container.PreservativeId.ToString(),
                originalContainers,
                sampleTemplate.Containers,
                container => _sampleTemplateContainerRepository.AddAsync(sampleTemplate.Id, container),
                (updated, existing) => updated.Quantity == existing.Quantity ? Task.CompletedTask : _sampleTemplateContainerRepository.UpdateAsync(sampleTemplate.Id, updated),
                container => _sampleTemplateContainerRepository.RemoveAsync(sampleTemplate.Id, container))
                .ConfigureAwait(false);
        }

        private async Task UpdateVariablesAsync(SampleTemplate sampleTemplate)
        {
            // Variables are replaced rather than diffed: all rows for the template are removed and
            // the current list is re-added, so the stored Order follows the list order.
            await _sampleTemplateVariableRepository.RemoveAllAsync(sampleTemplate.Id).ConfigureAwait(false);

            // Order starts at 1 and rises by one per variable. For example, variables [A, B, C]
            // are stored with orders 1, 2 and 3, and each row stores only the variable's Id.
            int maxOrder = 1;
            foreach(var variable in sampleTemplate.Variables ) 
            {
                await _sampleTemplateVariableRepository.AddAsync(new SampleTemplateVariable
                {
                    SampleTemplateId = sampleTemplate.Id,
                    VariableId = variable.Id,
                    Order = maxOrder++
                }).ConfigureAwait(false);
            }
        }

        private async Task UpdateVariableSuitesAsync(SampleTemplate sampleTemplate)
        {
            // Suite links are also removed and re-added in full, so suites dropped from
            // VariableSuiteIds are unlinked and the remaining ones are linked again.
            await _sampleTemplateVariableSuiteRepository.RemoveAllAsync(sampleTemplate.Id).ConfigureAwait(false);

            foreach (var sampleTemplateVariableSuiteId in sampleTemplate.VariableSuiteIds)
            {
                await _sampleTemplateVariableSuiteRepository.AddAsync(sampleTemplate.Id, sampleTemplateVariableSuiteId).ConfigureAwait(false);
            }
        }
    }
}
