/*
 * Loads, creates, updates, archives, deletes, reorders and sets compliance on obligation
 * conditions. It does this by coordinating a condition repository, five association repositories,
 * the document repository, user-defined field values and an object log. AddAsync and UpdateAsync
 * store the condition row first, then sync its linked ids through UpdateAssociationAsync, then its
 * document links. Every write method ends by writing an object log entry, so an exception in an
 * earlier step means no log entry is recorded for it. GetAsync appends association ids and
 * documents onto the returned object, while GetByObligationIdAsync appends documents only. The
 * class holds no state beyond its injected dependencies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationConditionManager : IObligationConditionManager
    {
        private readonly IObligationConditionRepository _obligationConditionRepository;
        private readonly IDashboardManager _dashboardManager;
        private readonly IDocumentRepository _documentRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly ICustomUserDefinedFieldValueRepository _udfValueRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        /// <summary>
        /// Each of these five repositories is passed to UpdateAssociationAsync, so each can be used
        /// as an IObligationConditionAssociationRepository that stores one kind of linked id
        /// against a condition id.
        /// </summary>
        private readonly IObligationConditionThresholdRuleRepository _obligationConditionThresholdRuleRepository;
        private readonly IObligationConditionMonitoringScheduleRepository _obligationConditionMonitoringScheduleRepository;
        private readonly IObligationConditionCompletenessCheckerRepository _obligationConditionCompletenessCheckerRepository;
        private readonly IObligationConditionScheduledTaskRepository _obligationConditionScheduledTaskRepository;
        private readonly IObligationConditionActionPlanRepository _obligationConditionActionPlanRepository;
        private readonly IUsersRepository _usersRepository;

        public ObligationConditionManager(IObligationConditionRepository obligationconditionRepository, IDashboardManager dashboardManager, IDocumentRepository documentRepository, IObjectLogRepository objectLogRepository, ICustomUserDefinedFieldValueRepository udfValueRepository, IAssociatedObjectUpdateService associatedObjectUpdateService, IObligationConditionThresholdRuleRepository obligationConditionThresholdRuleRepository, IObligationConditionMonitoringScheduleRepository obligationConditionMonitoringScheduleRepository, IObligationConditionCompletenessCheckerRepository obligationConditionCompletenessCheckerRepository, IObligationConditionScheduledTaskRepository obligationConditionScheduledTaskRepository, IObligationConditionActionPlanRepository obligationConditionActionPlanRepository, IUsersRepository usersRepository)
        {
            _obligationConditionRepository = obligationconditionRepository;
            _dashboardManager = dashboardManager;
            _documentRepository = documentRepository;
            _objectLogRepository = objectLogRepository;
            _udfValueRepository = udfValueRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _obligationConditionThresholdRuleRepository = obligationConditionThresholdRuleRepository;
            _obligationConditionMonitoringScheduleRepository = obligationConditionMonitoringScheduleRepository;
            _obligationConditionCompletenessCheckerRepository = obligationConditionCompletenessCheckerRepository;
            _obligationConditionScheduledTaskRepository = obligationConditionScheduledTaskRepository;
            _obligationConditionActionPlanRepository = obligationConditionActionPlanRepository;
            _usersRepository = usersRepository;
        }

        /// <summary>
        /// Returns a list of ObligationConditions based on the obligationId.
        /// </summary>
        /// <param name="obligationId">The obligation id.</param>
        /// <returns>List&lt;ObligationCondition&gt;.</returns>
        public async Task<IEnumerable<ObligationCondition>> GetByObligationIdAsync(int obligationId)
        {
            // Only documents are attached here; unlike GetAsync, the five association id lists
            // stay as the repository returned them. Documents are fetched with one repository call
            // per condition, in sequence.
            var conditions = await _obligationConditionRepository.GetConditionsByObligationIdAsync(obligationId)
                .ConfigureAwait(false);

            foreach (var condition in conditions)
            {
                // AddRange appends to whatever Documents the repository already put on the
                // condition, so the objects handed back to the caller carry both.
                condition.Documents.AddRange(await _documentRepository
                    .GetByIdAndTypeAsync(condition.Id, ObjectType.ObligationCondition).ConfigureAwait(false));
            }

            return conditions;
        }

        /// <summary>
        /// Gets the dashboard access.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <param name="dashboardId">The dashboard identifier.</param>
        /// <returns>System.Boolean.</returns>
        public bool GetDashboardAccess(UserPrincipalities userPrincipalities, int dashboardId)
        {
            // Blocks the calling thread until the asynchronous check completes;
            // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it in
            // an AggregateException.
            return _dashboardManager.CanViewAsync(userPrincipalities, dashboardId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Adds the specified obligation condition.
        /// </summary>
        /// <param name="obligationCondition">The obligation condition.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>System.Int32.</returns>
        public async Task<int> AddAsync(ObligationCondition obligationCondition, UserPrincipalities userPrincipalities)
        {
            // The id returned here is the key for every association, document link and log entry
            // that follows, so none of those steps can run before this call.
            int conditionId = await _obligationConditionRepository.AddAsync(obligationCondition, userPrincipalities)
                .ConfigureAwait(false);

            // Each kind of link is synced separately and in sequence: the stored ids for the new
            // condition are read back and reconciled against the id list supplied on the object.
            await UpdateAssociationAsync(_obligationConditionThresholdRuleRepository, conditionId,
                    obligationCondition.ThresholdRuleIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionMonitoringScheduleRepository, conditionId,
                    obligationCondition.MonitoringScheduleIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionCompletenessCheckerRepository, conditionId,
                    obligationCondition.CompletenessCheckerIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionScheduledTaskRepository, conditionId,
                    obligationCondition.ScheduledTaskIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionActionPlanRepository, conditionId,
                    obligationCondition.ActionPlanIds, userPrincipalities)
                .ConfigureAwait(false);

            // Documents are linked by Id only; no other document fields on the incoming object are
            // written here.
            if (obligationCondition.Documents.Any())
            {
                foreach (var document in obligationCondition.Documents)
                {
                    await _documentRepository.AssociateAsync(document.Id, conditionId, ObjectType.ObligationCondition)
                        .ConfigureAwait(false);
                }
            }

            // The creation log entry is written last, so it is only recorded once the row, every
            // association sync and every document link have completed without throwing.
            await _objectLogRepository
                .AddAsync(ObjectType.ObligationCondition, conditionId, LogEntryType.CreatedManually, userPrincipalities)
                .ConfigureAwait(false);
            return conditionId;
        }

        /// <summary>
        /// Archives the specified obligation condition.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <param name="obligationConditionId">The obligation condition.</param>
        /// <returns>Task&lt;bool&gt;.</returns>
        public async Task<bool> ArchiveAsync(UserPrincipalities userPrincipalities, int obligationConditionId)
        {
            // The repository's success flag is returned to the caller unchanged.
            var successful = await _obligationConditionRepository
                .ArchiveConditionAsync(userPrincipalities, obligationConditionId).ConfigureAwait(false);

            // The Archived log entry is written whatever the flag says, including when the
            // repository reports failure.
            await _objectLogRepository.AddAsync(ObjectType.ObligationCondition, obligationConditionId,
                LogEntryType.Archived, userPrincipalities).ConfigureAwait(false);

            return successful;
        }

        /// <summary>
        /// Deletes the specified obligation condition.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <param name="obligationConditionId">The obligation condition.</param>
        /// <returns>Task.</returns>
        public async Task DeleteAsync(UserPrincipalities userPrincipalities, int obligationConditionId)
        {
            // User-defined field values are removed before the condition itself. If the condition
            // delete then throws, those values stay deleted and no Deleted log entry is written.
            await _udfValueRepository.DeleteValuesAsync(ObjectType.ObligationCondition, obligationConditionId)
                .ConfigureAwait(false);
            await _obligationConditionRepository.DeleteAsync(userPrincipalities, obligationConditionId)
                .ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ObligationCondition, obligationConditionId,
                LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Updates the specified obligation condition.
        /// </summary>
        /// <param name="obligationCondition">The obligation condition.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>Task.</returns>
        public async Task UpdateAsync(ObligationCondition obligationCondition, UserPrincipalities userPrincipalities)
        {
            // After the row is saved, the incoming object's five id lists are passed as the
            // requested state for each kind of link, and its Documents list replaces the stored
            // document links.
            await _obligationConditionRepository.UpdateAsync(obligationCondition, userPrincipalities)
                .ConfigureAwait(false);

            await UpdateAssociationAsync(_obligationConditionThresholdRuleRepository, obligationCondition.Id,
                    obligationCondition.ThresholdRuleIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionMonitoringScheduleRepository, obligationCondition.Id,
                    obligationCondition.MonitoringScheduleIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionCompletenessCheckerRepository, obligationCondition.Id,
                    obligationCondition.CompletenessCheckerIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionScheduledTaskRepository, obligationCondition.Id,
                    obligationCondition.ScheduledTaskIds, userPrincipalities)
                .ConfigureAwait(false);
            await UpdateAssociationAsync(_obligationConditionActionPlanRepository, obligationCondition.Id,
                    obligationCondition.ActionPlanIds, userPrincipalities)
                .ConfigureAwait(false);

            // Every existing document link is removed before re-linking, so an empty Documents
            // list leaves the condition with no documents. AssociateAsync is then called once per
            // entry, duplicates included.
            await _documentRepository.RemoveAllAsync(obligationCondition.Id, ObjectType.ObligationCondition)
                .ConfigureAwait(false);
            if (obligationCondition.Documents.Any())
            {
                foreach (var document in obligationCondition.Documents)
                {
                    await _documentRepository.AssociateAsync(document.Id, obligationCondition.Id,
                        ObjectType.ObligationCondition).ConfigureAwait(false);
                }
            }

            await _objectLogRepository.AddAsync(ObjectType.ObligationCondition, obligationCondition.Id,
                LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the specified obligation condition.
        /// </summary>
        /// <param name="obligationConditionId">The obligation condition id.</param>
        /// <returns>Task&lt;ObligationCondition&gt;.</returns>
        public async Task<ObligationCondition> GetAsync(int obligationConditionId)
        {
            // A null from the repository is returned as is, with no further lookups made.
            var obligationCondition = await _obligationConditionRepository.GetAsync(obligationConditionId)
                .ConfigureAwait(false);
            if (obligationCondition != null)
            {
                // UpdateUserId is resolved to a display name; a missing user leaves UpdateUsername
                // as an empty string rather than null.
                var databaseUser = await _usersRepository.GetByIdAsync(obligationCondition.UpdateUserId)
                    .ConfigureAwait(false);
                obligationCondition.UpdateUsername = databaseUser?.Name ?? string.Empty;

                // The five id lists are filled by appending the result of one repository call
                // each, in sequence, so any ids already on the object are kept alongside the
                // stored ones.
                obligationCondition.ThresholdRuleIds.AddRange(
                    await _obligationConditionThresholdRuleRepository.GetForAsync(obligationConditionId)
                        .ConfigureAwait(false));
                obligationCondition.MonitoringScheduleIds.AddRange(
                    await _obligationConditionMonitoringScheduleRepository.GetForAsync(obligationConditionId)
                        .ConfigureAwait(false));
                obligationCondition.CompletenessCheckerIds.AddRange(
                    await _obligationConditionCompletenessCheckerRepository.GetForAsync(obligationConditionId)
                        .ConfigureAwait(false));
                obligationCondition.ScheduledTaskIds.AddRange(
                    await _obligationConditionScheduledTaskRepository.GetForAsync(obligationConditionId)
                        .ConfigureAwait(false));
                obligationCondition.ActionPlanIds.AddRange(
                    await _obligationConditionActionPlanRepository.GetForAsync(obligationConditionId)
                        .ConfigureAwait(false));

                obligationCondition.Documents.AddRange(await _documentRepository
                    .GetByIdAndTypeAsync(obligationConditionId, ObjectType.ObligationCondition).ConfigureAwait(false));
            }

            return obligationCondition;
        }

        /// <summary>
        /// Updates the order for rows in the obligation_condition table
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="conditions">The obligation_condition ids and their new order numbers</param>
        /// <returns>A Task</returns>
        public async Task ReorderAsync(UserPrincipalities userPrincipalities,
            IEnumerable<KeyValuePair<int, int>> conditions)
        {
            // Each pair is Key = condition id and Value = new order number; for example, (12, 1)
            // and (15, 2) give two order updates and two Changed log entries. Pairs are applied
            // one by one with no check for repeated ids or order numbers. An exception stops the
            // loop, leaving earlier pairs already saved and logged.
            foreach (var condition in conditions)
            {
                await _obligationConditionRepository.UpdateOrderAsync(userPrincipalities, condition.Key, condition.Value)
                    .ConfigureAwait(false);
                await _objectLogRepository.AddAsync(ObjectType.ObligationCondition, condition.Key, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Method update the parent obligation condition's compliance state
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="obligationConditionId">Condition's id</param>
        /// <param name="compliant">New value to save</param>
        /// <returns></returns>
        public async Task UpdateCompliantAsync(UserPrincipalities userPrincipalities, int obligationConditionId, bool? compliant)
        {
            // Read-modify-write: the whole condition is loaded, only IsCompliant changes, and the
            // whole row is written back. If the repository returns null, the assignment below
            // throws a NullReferenceException.
            var condition = await _obligationConditionRepository.GetAsync(obligationConditionId)
                .ConfigureAwait(false);

            // A null compliant value is stored as null.
            condition.IsCompliant = compliant;

            // This calls the repository's UpdateAsync, not this class's, so association and
            // document links are left as they are.
            await _obligationConditionRepository.UpdateAsync(condition, userPrincipalities)
                .ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.ObligationCondition, obligationConditionId,
                LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Reconciles one kind of link for a condition by reading the stored ids from the given
        /// repository and handing them, together with the requested ids, to the associated-object
        /// update service. Each id serves as its own match key. The add callback stores a link with
        /// the caller's principalities. The callback for a matched pair does nothing, because two
        /// equal ids have nothing to differ in. The remove callback deletes a link.
        /// </summary>
        private async Task UpdateAssociationAsync(IObligationConditionAssociationRepository repository,
            int obligationConditionId, IEnumerable<int> newIds, UserPrincipalities userPrincipalities)
        {
            var existingIds = await repository.GetForAsync(obligationConditionId).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(item => item, existingIds, newIds,
                    item => repository.AddAsync(obligationConditionId, item, userPrincipalities),
                    (updated, existing) => Task.CompletedTask,
                    item => repository.RemoveAsync(obligationConditionId, item))
                .ConfigureAwait(false);
        }
    }
}
