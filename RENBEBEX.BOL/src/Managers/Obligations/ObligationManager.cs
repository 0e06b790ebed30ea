/*
 * Coordinates obligations with their documents, groups, conditions, compliance status and an
 * object log. Read methods load obligations from the obligation repository and then enrich each
 * one with further calls, several of them made once per obligation. Write methods (add, update,
 * delete, restore) go through the obligation repository and each records a log entry of the
 * matching type. The two filter methods flatten an obligation and its conditions into
 * FilteredObligation rows through the shared GetFilterRowsAsync. Group membership is replaced
 * wholesale by SaveObligationGroupsAsync, which AddAsync calls once the new id is known.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationManager : IObligationManager
    {
        private readonly IObligationRepository _obligationRepository;
        private readonly IDocumentRepository _documentRepository;
        private readonly IMapper _mapper;
        private readonly IUsersRepository _usersRepository;
        private readonly IObligationGroupRepository _obligationGroupRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IDocumentManager _documentManager;
        private readonly IObligationConditionRepository _obligationConditionRepository;

        public ObligationManager(
            IObligationRepository obligationRepository,
            IDocumentRepository documentRepository,
            IUsersRepository usersRepository,
            IObligationGroupRepository obligationGroupRepository,
            IMapper mapper,
            IObjectLogRepository objectLogRepository,
            IDocumentManager documentManager,
            IObligationConditionRepository obligationConditionRepository)
        {
            _obligationRepository = obligationRepository;
            _documentRepository = documentRepository;
            _mapper = mapper;
            _usersRepository = usersRepository;
            _obligationGroupRepository = obligationGroupRepository;
            _objectLogRepository = objectLogRepository;
            _documentManager = documentManager;
            _obligationConditionRepository = obligationConditionRepository;
        }

        /// <summary>
        /// Documents for all obligations come from one batch query and are split by ObligationId.
        /// Compliance status and groups are fetched once per obligation. With 3 obligations that
        /// makes 2 + 2×3 = 8 repository calls.
        /// </summary>
        public async Task<List<Obligation>> GetObligationsAsync(UserPrincipalities userPrincipalities)
        {
            var obligations = await _obligationRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false);
            var obligationIds = obligations.Select(x => x.Id).ToList();
            var pictures = await _documentRepository.GetAllObligationDocumentsAsync(obligationIds).ConfigureAwait(false);
            foreach (var obligation in obligations)
            {
                obligation.ComplianceStatus = await _obligationRepository.GetComplianceStatusAsync(obligation.Id).ConfigureAwait(false);
                // Each obligation keeps only the document records whose ObligationId matches its
                // own, mapped to Document by AutoMapper.
                obligation.Documents.AddRange(_mapper.Map<List<Document>>(pictures.Where(x => x.ObligationId == obligation.Id).ToList()));
                obligation.Groups.AddRange(await _obligationGroupRepository.GetObligationGroupsForObligationAsync(obligation.Id).ConfigureAwait(false));
            }

            return obligations;
        }

        public async Task<int> AddAsync(Obligation obligation, UserPrincipalities userPrincipalities)
        {
            // The id is cleared so that a caller-supplied id is not passed to the repository. The
            // id the repository returns is then used for the log entry, the document links and the
            // groups.
            obligation.Id = 0;
            obligation.Id = await _obligationRepository.AddAsync(obligation, userPrincipalities).ConfigureAwait(false);

            // On add, the CreatedManually entry is written before documents and groups are linked.
            await _objectLogRepository.AddAsync(
                    ObjectType.Obligation,
                    obligation.Id,
                    LogEntryType.CreatedManually,
                    userPrincipalities)
                .ConfigureAwait(false);

            // The ids are taken from obligation.Documents once, before the fetched documents are
            // added on the next line.
            var documentIds = obligation.Documents.Select(x => x.Id).ToList();
            obligation.Documents.AddRange(await _documentRepository.GetByIdsAsync(documentIds).ConfigureAwait(false));
            await _documentManager.AddAssociatedDocumentsAsync(documentIds, obligation.Id, ObjectType.Obligation).ConfigureAwait(false);

            // Only the group ids are used. SaveObligationGroupsAsync clears existing membership
            // first and then adds each id.
            var groups = obligation.Groups.Select(x => x.Id);
            await SaveObligationGroupsAsync(groups, obligation.Id).ConfigureAwait(false);

            return obligation.Id;
        }

        /// <summary>
        /// Returns 0, without saving or logging, when no stored obligation has this id. Otherwise
        /// it saves, relinks documents, logs Changed last (unlike AddAsync, which logs first) and
        /// returns the stored id.
        /// </summary>
        public async Task<int> UpdateAsync(Obligation obligation, UserPrincipalities userPrincipalities)
        {
            var existing = await _obligationRepository.GetObligationAsync(obligation.Id).ConfigureAwait(false);

            if (existing is null)
            {
                return 0;
            }

            await _obligationRepository.UpdateAsync(obligation, userPrincipalities).ConfigureAwait(false);

            var documentIds = obligation.Documents.Select(x => x.Id).ToList();
            obligation.Documents.AddRange(await _documentRepository.GetByIdsAsync(documentIds).ConfigureAwait(false));
            // UpdateAssociatedDocumentsAsync receives the id list taken before the fetched
            // documents were appended.
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, obligation.Id, ObjectType.Obligation).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(
                    ObjectType.Obligation,
                    obligation.Id,
                    LogEntryType.Changed,
                    userPrincipalities)
                .ConfigureAwait(false);


            return existing.Id;
        }

        /// <summary>
        /// The obligation as flat filter rows: one row per condition, carrying the obligation's
        /// fields and the condition's; an obligation without conditions gives one row with no
        /// ConditionId. The obligation is looked up among those the user may see, so none is
        /// returned for one the user has no access to. UDF slots are left for
        /// IObligationFilterManager.AssignUDFValuesToPropertiesAsync to fill.
        /// </summary>
        public async Task<IEnumerable<FilteredObligation>> GetObligationWithFilterAsync(UserPrincipalities userPrincipalities, int obligationId)
        {
            var obligations = await _obligationRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false);
            // The lookup is a linear search over every obligation the user may see.
            var obligation = obligations.FirstOrDefault(x => x.Id == obligationId);
            if (obligation is null)
            {
                return new List<FilteredObligation>();
            }

            return await GetFilterRowsAsync(obligation).ConfigureAwait(false);
        }

        /// <summary>
        /// Every obligation the user may see as flat filter rows (see GetObligationWithFilterAsync),
        /// repeated under each group the obligation belongs to with ObligationGroupName set; an
        /// obligation in no group keeps an empty group name.
        /// </summary>
        public async Task<IEnumerable<FilteredObligation>> GetObligationsWithFilterAsync(UserPrincipalities userPrincipalities)
        {
            var result = new List<FilteredObligation>();
            foreach (var obligation in await _obligationRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false))
            {
                var groups = (await _obligationGroupRepository.GetObligationGroupsForObligationAsync(obligation.Id).ConfigureAwait(false)).ToList();
                // With no groups, the obligation's rows are added once, and the loop below has
                // nothing to iterate.
                if (groups.Count == 0)
                {
                    result.AddRange(await GetFilterRowsAsync(obligation).ConfigureAwait(false));
                }

                foreach (var group in groups)
                {
                    // Rows are rebuilt for each group so that each group's rows are separate
                    // objects. Reusing one list would leave every copy with the last group's name.
                    // For example, 2 conditions and 3 groups give 3×2 = 6 rows.
                    var rows = await GetFilterRowsAsync(obligation).ConfigureAwait(false);
                    foreach (var row in rows)
                    {
                        row.ObligationGroupName = group.Name;
                        // Every row carries the obligation's full group list, not just the group
                        // named on it.
                        row.Groups = groups;
                    }
                    result.AddRange(rows);
                }
            }

            return result;
        }

        /// <summary>
        /// Compliance status is fetched once per call and shared by all rows. NewRow captures the
        /// obligation and that status and builds a fresh object on each call, so condition fields
        /// set on one row never leak into another. UpdateUserId becomes LastUserUpdatedId.
        /// </summary>
        private async Task<List<FilteredObligation>> GetFilterRowsAsync(Obligation obligation)
        {
            var complianceStatus = await _obligationRepository.GetComplianceStatusAsync(obligation.Id).ConfigureAwait(false);
            var conditions = (await _obligationConditionRepository.GetConditionsByObligationIdAsync(obligation.Id).ConfigureAwait(false)).ToList();

            FilteredObligation NewRow() => new FilteredObligation
            {
                Id = obligation.Id,
                Name = obligation.Name,
                IssueDate = obligation.IssueDate,
                ReviewDate = obligation.ReviewDate,
                Reference = obligation.Reference,
                TypeId = obligation.TypeId,
                TypeName = obligation.TypeName,
                IssuingBodyId = obligation.IssuingBodyId,
                IssuingBodyName = obligation.IssuingBodyName,
                Comment = obligation.Comment,
                ComplianceStatus = complianceStatus,
                Deleted = obligation.Deleted,
                StatusId = obligation.StatusId,
                LastUserUpdatedId = obligation.UpdateUserId,
                UdfGroupId = obligation.UdfGroupId
            };

            // Without conditions, one row is returned whose condition fields keep their defaults.
            if (conditions.Count == 0)
            {
                return new List<FilteredObligation> { NewRow() };
            }

            // ToList builds each row exactly once. Callers such as the grouping loop can then set
            // fields on the returned rows and see those same objects in the result.
            return conditions.Select(condition =>
            {
                var row = NewRow();
                row.ConditionId = condition.Id;
                row.ConditionName = condition.Name;
                row.ConditionComment = condition.Comment;
                row.ConditionStatus = condition.Status;
                row.ConditionTypeId = condition.TypeId;
                row.ConditionSelectionId = condition.SelectionId;
                row.ConditionResponsibleContact = condition.ResponsibleContact;
                row.ConditionSignificant = condition.IsSignificant;
                row.ConditionCompliant = condition.IsCompliant;
                row.ConditionLastUserUpdatedId = condition.UpdateUserId;
                row.ConditionDashboardId = condition.DashboardId;
                row.ConditionUdfGroupId = condition.UdfGroupId;
                return row;
            }).ToList();
        }

        /// <summary>
        /// Returns null when the obligation is not found. UpdateUsername is looked up only when
        /// UpdateUserId is positive, and becomes empty if no such user exists. Documents here come
        /// through the document manager by id and object type, while the list methods map batch
        /// repository records instead.
        /// </summary>
        public async Task<Obligation> GetAsync(int obligationId)
        {
            var obligation = await _obligationRepository.GetObligationAsync(obligationId).ConfigureAwait(false);

            if (obligation is null)
            {
                return null;
            }

            if (obligation.UpdateUserId > 0)
            {
                var user = await _usersRepository.GetByIdAsync(obligation.UpdateUserId).ConfigureAwait(false);
                obligation.UpdateUsername = user?.Name ?? string.Empty;
            }

            var documents = await _documentManager.GetByIdAndTypeAsync(obligationId, ObjectType.Obligation).ConfigureAwait(false);
            obligation.Documents.AddRange(documents);
            obligation.Groups.AddRange(await _obligationGroupRepository.GetObligationGroupsForObligationAsync(obligationId).ConfigureAwait(false));

            return obligation;
        }

        /// <summary>
        /// Deletes first, then writes a Deleted log entry for the same id.
        /// </summary>
        public async Task DeleteAsync(int obligationId, UserPrincipalities userPrincipalities)
        {
            await _obligationRepository.DeleteAsync(obligationId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(
                    ObjectType.Obligation,
                    obligationId,
                    LogEntryType.Deleted,
                    userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// A groupId of 0 selects obligations in no group; any other value selects that group's
        /// obligations. The empty list set first is replaced in both branches.
        /// </summary>
        public async Task<List<Obligation>> GetObligationsByGroupIdAsync(int groupId)
        {
            var obligations = new List<Obligation>();
            if (groupId == 0)
            {
                obligations = await _obligationRepository.GetObligationsForUngroupedAsync().ConfigureAwait(false);
            }
            else
            {
                obligations = await _obligationRepository.GetObligationsByGroupIdAsync(groupId).ConfigureAwait(false);
            }

            // Compliance status is fetched one obligation at a time, and documents follow in a
            // single batch query.
            foreach (var obligation in obligations)
            {
                obligation.ComplianceStatus = await _obligationRepository.GetComplianceStatusAsync(obligation.Id).ConfigureAwait(false);
            }
            
            var obligationIds = obligations.Select(x => x.Id).ToList();
            var pictures = await _documentRepository.GetAllObligationDocumentsAsync(obligationIds).ConfigureAwait(false);
            foreach (var obligation in obligations)
            {
                obligation.Documents.AddRange(_mapper.Map<List<Document>>(pictures.Where(x => x.ObligationId == obligation.Id).ToList()));
            }

            return obligations;
        }

        /// <summary>
        /// Removes the obligation from all groups first, and returns false with nothing added if
        /// that fails. It then adds it to each listed group in turn and stops at the first failure.
        /// For groups [4, 7, 9] with a failure on 7, the obligation ends up only in group 4 and the
        /// method returns false. An empty list leaves it in no group and returns true.
        /// </summary>
        public async Task<bool> SaveObligationGroupsAsync(IEnumerable<int> groups, int id)
        {
            if (!await _obligationGroupRepository.RemoveObligationFromGroupsAsync(id).ConfigureAwait(false))
            {
                return false;
            }

            foreach (var group in groups)
            {
                if (!await _obligationGroupRepository.SaveObligationsForAsync(group, new[] { id }).ConfigureAwait(false))
                {
                    return false;
                }
            }

            return true;
        }

        public async Task RestoreAsync(int obligationId, UserPrincipalities userPrincipalities)
        {
            var desktopUserId = userPrincipalities.GetDesktopUserId();
            // Restores through the repository, then logs Restored for the same id.
            await _obligationRepository.RestoreAsync(obligationId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Obligation, obligationId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }


        /// <summary>
        /// Passes the name and obligation id to the repository and returns its DuplicateEntity
        /// result unchanged.
        /// </summary>
        public async Task<DuplicateEntity> ValidateNameAsync(string name, int obligationId)
        {
            return await _obligationRepository.ValidateNameAsync(name, obligationId).ConfigureAwait(false);
        }
    }
}
