/*
 * Manages a calculation group together with its links to sample points and sample point groups,
 * its attached documents and its object log. GetAsync reads the group row and then fills its lists
 * and updater name from the other repositories and the document manager. AddAsync and UpdateAsync
 * save the row first and then sync links and documents using the group's Id. They write a log
 * entry last. DeleteAsync and RestoreAsync touch only the group row and the log.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class CalculationGroupManager(ICalculationGroupRepository calculationGroupRepository, ICalculationGroupSamplePointRepository calculationGroupSamplePointRepository, ICalculationGroupSamplePointGroupRepository calculationGroupSamplePointGroupRepository,
        IObjectLogRepository objectLogRepository, IUsersRepository usersRepository, IAssociatedObjectUpdateService associatedObjectUpdateService, IDocumentManager documentManager) : ICalculationGroupManager
    {
        private readonly ICalculationGroupRepository _calculationGroupRepository = calculationGroupRepository;
        private readonly ICalculationGroupSamplePointRepository _calculationGroupSamplePointRepository = calculationGroupSamplePointRepository;
        private readonly ICalculationGroupSamplePointGroupRepository _calculationGroupSamplePointGroupRepository = calculationGroupSamplePointGroupRepository;
        private readonly IObjectLogRepository _objectLogRepository = objectLogRepository;
        private readonly IUsersRepository _usersRepository = usersRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService = associatedObjectUpdateService;
        private readonly IDocumentManager _documentManager = documentManager;

        /// <summary>
        /// Returns null when the group does not exist, and then skips all the extra lookups.
        /// </summary>
        public async Task<CalculationGroup> GetAsync(int groupId)
        {
            var group = await _calculationGroupRepository.GetAsync(groupId).ConfigureAwait(false);
            if(group is not null)
            {
                // AddRange appends to the lists already on the loaded group, so they must exist
                // after the repository load.
                group.SamplePointIds.AddRange(await _calculationGroupSamplePointRepository.GetForAsync(group.Id).ConfigureAwait(false));
                group.SamplePointGroupIds.AddRange(await _calculationGroupSamplePointGroupRepository.GetForAsync(group.Id).ConfigureAwait(false));

                // UpdateUsername becomes an empty string when the user or its name is missing, so
                // callers never see null there.
                var user = await _usersRepository.GetByIdAsync(group.UpdateUserId).ConfigureAwait(false);
                group.UpdateUsername = user?.Name ?? string.Empty;

                // Documents are looked up by the group Id paired with the CalculationGroup object
                // type.
                group.Documents.AddRange(await _documentManager.GetByIdAndTypeAsync(groupId, ObjectType.CalculationGroup).ConfigureAwait(false));
            }

            return group;
        }

        public async Task<int> AddAsync(CalculationGroup group, UserPrincipalities userPrincipalities)
        {
            // The repository returns the new Id, and it is stored on the group first because the
            // link, document and log calls below all need it.
            group.Id = await _calculationGroupRepository.AddAsync(group, userPrincipalities).ConfigureAwait(false);

            // Hands the link repository, the group Id and the chosen sample point Ids to the
            // shared service, which writes those links for this group.
            await _associatedObjectUpdateService.UpdateAsync(_calculationGroupSamplePointRepository, group.Id, group.SamplePointIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationGroupSamplePointGroupRepository, group.Id, group.SamplePointGroupIds).ConfigureAwait(false);

            // The Select is lazy, so the document Ids are read from group.Documents when the
            // document manager enumerates them.
            var documentIds = group.Documents.Select(document => document.Id);
            await _documentManager.AddAssociatedDocumentsAsync(documentIds, group.Id, ObjectType.CalculationGroup).ConfigureAwait(false);

            // Logged as CreatedManually only after the row, links and documents have been written.
            await _objectLogRepository.AddAsync(ObjectType.CalculationGroup, group.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            return group.Id;
        }

        public async Task UpdateAsync(CalculationGroup group, UserPrincipalities userPrincipalities)
        {
            // Relies on group.Id already being set by the caller, since every later call uses it
            // to find what to update.
            await _calculationGroupRepository.UpdateAsync(group, userPrincipalities).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(_calculationGroupSamplePointRepository, group.Id, group.SamplePointIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationGroupSamplePointGroupRepository, group.Id, group.SamplePointGroupIds).ConfigureAwait(false);

            var documentIds = group.Documents.Select(document => document.Id);
            // Uses UpdateAssociatedDocumentsAsync rather than the Add variant used when creating.
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, group.Id, ObjectType.CalculationGroup).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.CalculationGroup, group.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public async Task DeleteAsync(int calculationGroupId, UserPrincipalities userPrincipalities)
        {
            // Only the group row and the log change here, and links and documents are left as they
            // are.
            await _calculationGroupRepository.DeleteAsync(calculationGroupId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.CalculationGroup, calculationGroupId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public async Task RestoreAsync(int calculationGroupId, UserPrincipalities userPrincipalities)
        {
            // Restore mirrors DeleteAsync, with a Restored log entry after the repository call.
            await _calculationGroupRepository.RestoreAsync(calculationGroupId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.CalculationGroup, calculationGroupId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }
    }
}
