/*
 * Lists obligation groups with their member obligations, and saves groups together with their
 * obligation links. GetDetailedAsync reads the groups visible to the user. It may append a pseudo
 * group with id 0 for ungrouped obligations, then fills each group's Obligations with id and name
 * pairs using one repository call per group. AddAsync and UpdateAsync first save the group row,
 * then pass its id and the given ids to the associated-object update service along with the
 * group-obligation link repository. DeleteAsync only calls the group repository.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;
    public class ObligationGroupManager : IObligationGroupManager
    {
        private readonly IObligationGroupRepository _obligationGroupRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IObligationGroupObligationRepository _obligationGroupObligationRepository;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly ITranslationService _translationService;

        public ObligationGroupManager(IObligationGroupRepository obligationGroupRepository,
                                      IAssociatedObjectUpdateService associatedObjectUpdateService,
                                      IObligationGroupObligationRepository obligationGroupObligationRepository,
                                      IObjectAccessRepository objectAccessRepository,
                                      ITranslationService translationService)
        {
            _obligationGroupRepository = obligationGroupRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _obligationGroupObligationRepository = obligationGroupObligationRepository;
            _objectAccessRepository = objectAccessRepository;
            _translationService = translationService;
        }

        public async Task<IEnumerable<ObligationGroup>> GetDetailedAsync(UserPrincipalities userPrincipalities)
        {
            var groups =
                (await _obligationGroupRepository.GetObligationGroupsAsync(userPrincipalities)
                                                 .ConfigureAwait(false))
                .ToList();

            // The ungrouped entry is added only when both checks pass: ungrouped obligations
            // exist, and the user holds permission on ObligationGroup object 0. Because of &&, the
            // permission check is skipped when nothing is ungrouped.
            if (await _obligationGroupRepository.CheckForUngroupedAsync()
                                                .ConfigureAwait(false) &&
                await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.ObligationGroup, 0)
                                             .ConfigureAwait(false))
            {
                // Id 0 stands for the ungrouped entry. The loop below queries its obligations like
                // any other group, using id 0.
                groups.Add(
                    new ObligationGroup
                    {
                        Id = 0,
                        Name = _translationService.GetTranslation("Ungrouped"),
                    });
            }

            // The calls run one after another, one per group, including the ungrouped entry. Pairs
            // are appended with AddRange, so any items a group already holds in Obligations stay
            // in place.
            foreach (var group in groups)
            {
                group.Obligations.AddRange(
                    (await _obligationGroupRepository.GetObligationsForAsync(group.Id)
                                                     .ConfigureAwait(false))
                    .Select(
                        obligation => new KeyValuePair<int, string>(obligation.Id,
                                                              obligation.Name)));
            }

            return groups;
        }

        /// <summary>
        /// The group is saved first because its new id is needed for the links. The ids passed as
        /// conditionIds are then linked to that id through the group-obligation repository.
        /// </summary>
        public async Task<int> AddAsync(ObligationGroup obligationGroup, IEnumerable<int> conditionIds)
        {
            var id = await _obligationGroupRepository.AddAsync(obligationGroup).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(_obligationGroupObligationRepository,
                                                             id,
                                                             conditionIds)
                                                .ConfigureAwait(false);

            return id;
        }

        /// <summary>
        /// The id returned is the one on the given group, not a value from the repository.
        /// </summary>
        public async Task<int> UpdateAsync(ObligationGroup obligationGroup, IEnumerable<int> conditionIds)
        {
            await _obligationGroupRepository.UpdateAsync(obligationGroup).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(_obligationGroupObligationRepository,
                                                             obligationGroup.Id,
                                                             conditionIds)
                                                .ConfigureAwait(false);

            return obligationGroup.Id;
        }

        /// <summary>
        /// Only the group repository is called here; the associated-object update service is not
        /// used.
        /// </summary>
        public Task DeleteAsync(int id) => _obligationGroupRepository.DeleteAsync(id);
    }
}
