/*
 * Loads, creates, updates and logs monitoring-schedule visit records by coordinating one main
 * visit repository with many per-association repositories. Reading a record with GetAsync fills
 * its child collections from each repository, choosing template-based or variable-based
 * collections by the record's VariableManagementMode. Writing with UpdateAsync saves the main row
 * first, then reconciles each collection. For most collections it hands the associated-object
 * update service a key function, the stored set, the wanted set and add, update and remove
 * callbacks; exclusions and sample points are instead cleared and rewritten in full. After writes
 * that change a record, the schedule's PercentageToComplete is read and passed on after
 * PopulateDataVisitRecordAsync, and an object log entry records the change. Report and export
 * lists are merged into key/name pairs, used both for display and for naming alert attachments.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;

using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Exports;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;

namespace RENBEBEX.BOL.Managers.MonitoringSchedules
{
    /// <summary>
    /// Holds no state of its own beyond the injected readonly dependencies; each call works only
    /// with its arguments and with what the repositories and services return.
    /// </summary>
    public sealed class VisitRecordManager : IVisitRecordManager
    {
        /// <summary>
        /// All dependencies are assigned once in the constructor. Most are repositories for one
        /// kind of visit-record association, read with GetForAsync or a similar getter and written
        /// with AddAsync plus RemoveAsync or RemoveAllAsync.
        /// </summary>
        private readonly ITranslationService _translationService;
        private readonly IVisitRecordCheckoutRepository _visitRecordCheckoutRepository;
        private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
        private readonly IVisitRecordDocumentRepository _visitRecordDocumentRepository;
        private readonly IServerReportManager _serverReportManager;
        private readonly ICustomExportRepository _customExportRepository;
        /// <summary>
        /// Receives an entry after a successful delete, restore, manual creation or change of a
        /// visit record; recalculation through PerformRecheckAsync writes none.
        /// </summary>
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IVisitRecordSiteRepository _visitRecordSiteRepository;
        private readonly IVisitRecordContactRepository _visitRecordContactRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        /// <summary>
        /// Besides the main visit row, this repository performs creation, data population, the
        /// percentage-complete update, alert resending, deletion and restore.
        /// </summary>
        private readonly IVisitRecordRepository _visitRepository;
        private readonly IVisitRecordSampleTypeRepository _visitRecordSampleTypeRepository;
        private readonly IVisitRecordDataSourceRepository _visitRecordDataSourceRepository;
        private readonly IVisitRecordDataSourceFamilyRepository _visitRecordDataSourceFamilyRepository;
        private readonly IVisitRecordVariableRepository _visitRecordVariableRepository;
        private readonly IVisitRecordSampleTemplateRepository _visitRecordSampleTemplateRepository;
        private readonly IVisitRecordVariableSuiteRepository _visitRecordVariableSuiteRepository;
        private readonly IVisitRecordAlertAttachmentRepository _visitRecordAlertAttachmentRepository;
        private readonly IVisitRecordAlertRecipientRepository _visitRecordAlertRecipientRepository;
        private readonly IVisitRecordSamplePointGroupRepository _visitRecordSamplePointGroupRepository;
        private readonly IVisitRecordSamplePointRepository _visitRecordSamplePointRepository;
        private readonly IVisitRecordQAQCRepository _visitRecordQAQCRepository;
        private readonly IVisitRecordVariableExclusionRepository _visitRecordVariableExclusionRepository;
        private readonly IVisitRecordVariableSuiteExclusionRepository _visitRecordVariableSuiteExclusionRepository;
        private readonly IVisitRecordSampleTemplateExclusionRepository _visitRecordSampleTemplateExclusionRepository;

        /// <summary>
        /// Only stores its dependencies. The parameter order differs from the field order, so match
        /// each one by name when adding a new dependency.
        /// </summary>
        public VisitRecordManager(IVisitRecordRepository visitRepository,
                                  IUsersRepository usersRepository,
                                  ITranslationService translationService,
                                  IVisitRecordCheckoutRepository visitRecordCheckoutRepository,
                                  IMonitoringScheduleRepository monitoringScheduleRepository,
                                  IVisitRecordDocumentRepository visitRecordDocumentRepository,
                                  IServerReportManager serverReportManager,
                                  ICustomExportRepository customExportRepository,
                                  IVisitRecordContactRepository visitRecordContactRepository,
                                  IVisitRecordSiteRepository visitRecordSiteRepository,
                                  IAssociatedObjectUpdateService associatedObjectUpdateService,
                                  IVisitRecordSampleTypeRepository visitRecordSampleTypeRepository,
                                  IVisitRecordDataSourceRepository visitRecordDataSourceRepository,
                                  IVisitRecordDataSourceFamilyRepository visitRecordDataSourceFamilyRepository,
                                  IVisitRecordVariableRepository visitRecordVariableRepository,
                                  IVisitRecordSampleTemplateRepository visitRecordSampleTemplateRepository,
                                  IVisitRecordVariableSuiteRepository visitRecordVariableSuiteRepository,
                                  IVisitRecordAlertAttachmentRepository visitRecordAlertAttachmentRepository,
                                  IVisitRecordAlertRecipientRepository visitRecordAlertRecipientRepository,
                                  IVisitRecordSamplePointGroupRepository visitRecordSamplePointGroupRepository,
                                  IVisitRecordSamplePointRepository visitRecordSamplePointRepository,
                                  IVisitRecordQAQCRepository visitRecordQAQCRepository,
                                  IVisitRecordVariableExclusionRepository visitRecordVariableExclusionRepository,
                                  IVisitRecordVariableSuiteExclusionRepository visitRecordVariableSuiteExclusionRepository,
                                  IVisitRecordSampleTemplateExclusionRepository visitRecordSampleTemplateExclusionRepository,
                                  IObjectLogRepository objectLogRepository)
        {
            _translationService = translationService;
            _visitRecordCheckoutRepository = visitRecordCheckoutRepository;
            _monitoringScheduleRepository = monitoringScheduleRepository;
            _visitRecordDocumentRepository = visitRecordDocumentRepository;
            _serverReportManager = serverReportManager;
            _customExportRepository = customExportRepository;
            _visitRepository = visitRepository;
            _usersRepository = usersRepository;
            _visitRecordContactRepository = visitRecordContactRepository;
            _visitRecordSiteRepository = visitRecordSiteRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _visitRecordSampleTypeRepository = visitRecordSampleTypeRepository;
            _visitRecordDataSourceRepository = visitRecordDataSourceRepository;
            _visitRecordDataSourceFamilyRepository = visitRecordDataSourceFamilyRepository;
            _visitRecordVariableRepository = visitRecordVariableRepository;
            _visitRecordSampleTemplateRepository = visitRecordSampleTemplateRepository;
            _visitRecordVariableSuiteRepository = visitRecordVariableSuiteRepository;
            _visitRecordAlertAttachmentRepository = visitRecordAlertAttachmentRepository;
            _visitRecordAlertRecipientRepository = visitRecordAlertRecipientRepository;
            _visitRecordSamplePointGroupRepository = visitRecordSamplePointGroupRepository;
            _visitRecordSamplePointRepository = visitRecordSamplePointRepository;
            _visitRecordQAQCRepository = visitRecordQAQCRepository;
            _visitRecordVariableExclusionRepository = visitRecordVariableExclusionRepository;
            _visitRecordVariableSuiteExclusionRepository = visitRecordVariableSuiteExclusionRepository;
            _visitRecordSampleTemplateExclusionRepository = visitRecordSampleTemplateExclusionRepository;
            _objectLogRepository = objectLogRepository;
        }

        /// <summary>
        /// The delete and its log entry run in sequence; if the repository delete throws, the
        /// exception propagates and no Deleted entry is written.
        /// </summary>
        public async Task DeleteAsync(int visitRecordId, UserPrincipalities userPrincipalities)
        {
            await _visitRepository.DeleteAsync(visitRecordId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.VisitRecord, visitRecordId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Passes straight through to the repository; no log entry is written for a resent alert.
        /// </summary>
        public async Task ResendAlertAsync(int visitRecordId, AlertType alertType)
        {
            await _visitRepository.ResendAlertAsync(visitRecordId, alertType).ConfigureAwait(false);
        }

        /// <summary>
        /// Same shape as DeleteAsync: restore first, then a Restored log entry only if the restore
        /// did not throw.
        /// </summary>
        public async Task RestoreAsync(int visitRecordId, UserPrincipalities userPrincipalities)
        {
            await _visitRepository.RestoreAsync(visitRecordId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.VisitRecord, visitRecordId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Cancelling is done as a check-in of the checkout with the second argument set to true,
        /// and the repository's boolean result is returned unchanged. It takes a checkout id, not a
        /// visit record id.
        /// </summary>
        public async Task<bool> CancelVisitAsync(int checkoutId)
        {
            return await _visitRecordCheckoutRepository.CheckInVisitAsync(checkoutId, true).ConfigureAwait(false);
        }

        /// <summary>
        /// Despite the name, returns an id rather than a bool; CheckAndCreateAsync treats a result
        /// of 0 as meaning no visit exists for that schedule and planned date.
        /// </summary>
        public Task<int> ExistsAsync(int monitoringScheduleId, DateTime plannedDate)
        {
            return _visitRepository.GetExistingVisitRecordIdAsync(monitoringScheduleId, plannedDate);
        }

        /// <summary>
        /// Get-or-create keyed on schedule and planned date. Example: for schedule 7 with no visit
        /// on the date, the lookup returns 0, so a visit is created and a CreatedManually entry is
        /// logged for its new id. A second call with the same arguments finds that id and returns
        /// it without a new log entry.
        /// </summary>
        public async Task<int> CheckAndCreateAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime plannedDate)
        {
            int visitRecordId = await _visitRepository.GetExistingVisitRecordIdAsync(monitoringScheduleId, plannedDate).ConfigureAwait(false);
            if (visitRecordId == 0)
            {
                visitRecordId = await _visitRepository.CreateVisitOnAsync(userPrincipalities, monitoringScheduleId, plannedDate).ConfigureAwait(false);
                await _objectLogRepository.AddAsync(ObjectType.VisitRecord, visitRecordId, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            }
            return visitRecordId;
        }

        /// <summary>
        /// Unlike CheckAndCreateAsync, this creates a visit unconditionally and writes no log
        /// entry. It then returns the translated Visit view of the new id from GetVisitByIdAsync
        /// rather than a VisitRecord.
        /// </summary>
        public async Task<Visit> CreateAndLoadAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime visitDate)
        {
            int visitRecordId = await _visitRepository.CreateVisitOnAsync(userPrincipalities, monitoringScheduleId, visitDate).ConfigureAwait(false);
            return await GetVisitByIdAsync(visitRecordId).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns null when the repository finds nothing. Otherwise the record's child lists are
        /// appended to with AddRange, so they hold only repository data if the repository hands
        /// them back empty.
        /// </summary>
        public async Task<VisitRecord> GetAsync(int visitRecordId)
        {
            VisitRecord record = await _visitRepository.GetAsync(visitRecordId).ConfigureAwait(false);
            if (record != null)
            {
                DatabaseUser u;
                // A user lookup runs only for a positive UpdateUserId; if no user is found,
                // UpdateUsername keeps whatever value the repository gave it.
                if (record.UpdateUserId > 0)
                {
                    u = await _usersRepository.GetByIdAsync(record.UpdateUserId).ConfigureAwait(false);
                    if (u != null)
                    {
                        record.UpdateUsername = u.Name;
                    }
                }

                // Each collection is filled by its own awaited call, one after another, so loading
                // a record costs one repository call per collection.
                record.AlertAttachments.AddRange(await _visitRecordAlertAttachmentRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                record.AlertRecipients.AddRange(await _visitRecordAlertRecipientRepository.GetForAsync(visitRecordId).ConfigureAwait(false));

                record.Sites.AddRange(await _visitRecordSiteRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                record.SampleTypes.AddRange(await _visitRecordSampleTypeRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                record.Contacts.AddRange(await _visitRecordContactRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                record.SamplePointGroups.AddRange(await _visitRecordSamplePointGroupRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                // Sample points come from GetStatusForAsync as SamplePointStatus entries, the same
                // shape UpdateSamplePointsAsync writes back field by field.
                record.SamplePoints.AddRange(await _visitRecordSamplePointRepository.GetStatusForAsync(visitRecordId).ConfigureAwait(false));

                // Only one family of variable collections is loaded. Template mode loads templates
                // and template exclusions; any other mode loads data sources, families, variables,
                // suites and their exclusions. Variable and suite exclusions share the one
                // Exclusions list and are told apart later by ObjectType in UpdateExclusionsAsync.
                if (record.VariableManagementMode == GridMode.ManageBySampleTemplates)
                {
                    record.SampleTemplates.AddRange(await _visitRecordSampleTemplateRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                    record.Exclusions.AddRange(await _visitRecordSampleTemplateExclusionRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                }
                else
                {
                    record.DataSources.AddRange(await _visitRecordDataSourceRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                    record.DataSourceFamilies.AddRange(await _visitRecordDataSourceFamilyRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                    record.Variables.AddRange(await _visitRecordVariableRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                    record.VariableSuites.AddRange(await _visitRecordVariableSuiteRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                    
                    record.Exclusions.AddRange(await _visitRecordVariableExclusionRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                    record.Exclusions.AddRange(await _visitRecordVariableSuiteExclusionRepository.GetForAsync(visitRecordId).ConfigureAwait(false));
                }

                // QA/QC blanks and replicates are loaded whatever the management mode.
                record.QAQCBlanks.AddRange(await _visitRecordQAQCRepository.GetBlanksAsync(visitRecordId).ConfigureAwait(false));
                record.QAQCReplicates.AddRange(await _visitRecordQAQCRepository.GetReplicatesAsync(visitRecordId).ConfigureAwait(false));
            }
            return record;
        }

        /// <summary>
        /// Date filtering, data-source filtering and scoping by userPrincipalities are all left to
        /// the repository; the manager adds nothing.
        /// </summary>
        public Task<IEnumerable<FilteredVisitRecord>> GetAllAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime fromDate, DateTime toDate, int dataSourceId, UserPrincipalities userPrincipalities)
        {
            return _visitRepository.GetAllAsync(monitoringScheduleId, dateFilterOption, fromDate, toDate, dataSourceId, userPrincipalities);
        }

        /// <summary>
        /// Takes the same arguments as GetAllAsync but reads the deleted set, the counterpart of
        /// DeleteAsync and RestoreAsync.
        /// </summary>
        public Task<IEnumerable<FilteredVisitRecord>> GetDeletedAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime fromDate, DateTime toDate, int dataSourceId, UserPrincipalities userPrincipalities)
        {
            return _visitRepository.GetDeletedAsync(monitoringScheduleId, dateFilterOption, fromDate, toDate, dataSourceId, userPrincipalities);
        }

        /// <summary>
        /// Takes a visit id, while CancelVisitAsync works on a checkout id from these results.
        /// </summary>
        public async Task<IEnumerable<CheckedOutVisitInfo>> GetCheckedOutVisitInfoAsync(int visitId)
        {
            return await _visitRecordCheckoutRepository.GetCheckedOutVisitInfoAsync(visitId).ConfigureAwait(false);
        }

        public Task<IEnumerable<CurrentVisit>> GetPendingAsync(UserPrincipalities userPrincipalities, int folderId)
        {
            return _visitRepository.GetPendingAsync(userPrincipalities, folderId);
        }

        public Task<VisitRecordMonitoringWindow> GetMonitoringWindowAsync(int visitRecordId)
        {
            return _visitRepository.GetMonitoringWindowAsync(visitRecordId);
        }

        /// <summary>
        /// Report-name variant; UpdateAlertAttachmentsAsync uses it to find the name stored with
        /// each new attachment.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<string, string>>> GetServerReportsWithReportNameAsync()
        {
            return GetServerReportsAsync(false);
        }

        /// <summary>
        /// Display-name variant for presentation. Its keys are the same as in the report-name
        /// variant; only the values differ.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<string, string>>> GetServerReportsWithDisplayNameAsync()
        {
            return GetServerReportsAsync(true);
        }

        public async Task<Visit> GetVisitByIdAsync(int visitId)
        {
            // The pattern matches every character outside ASCII letters and digits. StatusName is
            // stripped to a compact key before translation, so "In Progress" becomes "InProgress",
            // while Name is translated as it stands.
            Regex rgx = new Regex("[^a-zA-Z0-9]");
            Visit visitDetails = await _visitRepository.GetVisitDetailsAsync(visitId).ConfigureAwait(false);
            visitDetails.Name = _translationService.GetTranslation(visitDetails.Name);
            visitDetails.StatusName = _translationService.GetTranslation(rgx.Replace(visitDetails.StatusName, ""));
            return visitDetails;
        }

        public Task<IEnumerable<CurrentVisit>> GetHistoricAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return _visitRepository.GetHistoricAsync(monitoringScheduleId, userPrincipalities);
        }

        /// <summary>
        /// Applies only the fields of partialVisitRecord that are non-null, and saves the record
        /// only if at least one of them was set. An Id of 0 means find-or-create first, which needs
        /// MonitoringScheduleId and PlannedDate to have values; Id itself must also have a value.
        /// Returns the resolved id even when nothing was saved. A newly created record still gets
        /// its CreatedManually entry from CheckAndCreateAsync.
        /// </summary>
        public async Task<int> PartialUpdateAsync(UserPrincipalities userPrincipalities, PartialVisitRecord partialVisitRecord)
        {
            int id = partialVisitRecord.Id.Value;
            if (id == 0)
            {
                id = await CheckAndCreateAsync(userPrincipalities, partialVisitRecord.MonitoringScheduleId.Value, partialVisitRecord.PlannedDate.Value).ConfigureAwait(false);
            }

            // Loaded with the repository's GetAsync, so none of the child collections that the
            // manager's GetAsync adds are filled, and no association reconciliation runs on this
            // path.
            VisitRecord visitRecord = await _visitRepository.GetAsync(id).ConfigureAwait(false);
            // isUpdated gates the save, the recalculation and the log entry. If all five fields
            // are null, nothing is written. Example: with only ActualDate set, isUpdated becomes
            // true, so the record is saved and a Changed entry is logged.
            bool isUpdated = false;
            if (partialVisitRecord.RevisedPlannedDate != null)
            {
                visitRecord.RevisedPlannedDate = partialVisitRecord.RevisedPlannedDate.Value;
                isUpdated = true;
            }

            if (partialVisitRecord.ActualDate != null)
            {
                visitRecord.ActualDate = partialVisitRecord.ActualDate.Value;
                isUpdated = true;
            }

            if (partialVisitRecord.LabReceivedOn != null)
            {
                visitRecord.LabReceivedOn = partialVisitRecord.LabReceivedOn.Value;
                isUpdated = true;
            }

            if (partialVisitRecord.CompletedOn != null)
            {
                visitRecord.CompletedOn = partialVisitRecord.CompletedOn.Value;
                isUpdated = true;
            }

            if (partialVisitRecord.VisitStatus != null)
            {
                visitRecord.VisitStatus = partialVisitRecord.VisitStatus.Value;
                isUpdated = true;
            }

            if (isUpdated)
            {
                await _visitRepository.UpdateAsync(visitRecord, userPrincipalities).ConfigureAwait(false);
                // On this path completion is recalculated only for ad hoc visits, using the
                // schedule's PercentageToComplete. Other visits keep their percentage until
                // UpdateAsync or PerformRecheckAsync runs for them.
                if (visitRecord.IsAdHoc)
                {
                    MonitoringSchedule monitoringSchedule = await _monitoringScheduleRepository.GetAsync(visitRecord.MonitoringScheduleId).ConfigureAwait(false);
                    await _visitRepository.PopulateDataVisitRecordAsync(visitRecord.Id).ConfigureAwait(false);
                    await _visitRepository.UpdatePercentageCompleteAsync(userPrincipalities, visitRecord.Id, monitoringSchedule.PercentageToComplete).ConfigureAwait(false);
                }

                // Written for ad hoc and scheduled visits alike, after the save has completed.
                await _objectLogRepository.AddAsync(ObjectType.VisitRecord, visitRecord.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            }
            return id;
        }

        public async Task SaveVisitFileAsync(string fileName, string fileData, int sampleId, DateTime lastModified, UserPrincipalities userPrincipalities)
        {
            // fileData must be base64. Convert.FromBase64String throws FormatException on invalid
            // input, so nothing reaches the document repository in that case.
            byte[] file = Convert.FromBase64String(fileData);
            await _visitRecordDocumentRepository.SaveVisitFileAsync(fileName, file, sampleId, lastModified, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Full save. The main row goes first, so its returned id is known. Each association set
        /// follows in a fixed order with exclusions last, then data population, the completion
        /// percentage and a Changed log entry. The returned id is the one the repository gave back.
        /// </summary>
        public async Task<int> UpdateAsync(VisitRecord visitRecordUpdated, UserPrincipalities userPrincipalities)
        {
            // updated refers to the same object as visitRecordUpdated, so assigning Id here lets
            // every later step, including the return value, see the repository's id.
            VisitRecord updated = visitRecordUpdated;
            int id = await _visitRepository.UpdateAsync(visitRecordUpdated, userPrincipalities).ConfigureAwait(false);
            updated.Id = id;
            // Each helper reads the stored set for the record's id and reconciles it against the
            // matching list on the record.
            await UpdateAlertRecipientsAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateAlertAttachmentsAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateResponsibilitiesAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateSitesAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateSampleTypesAsync(visitRecordUpdated).ConfigureAwait(false);
            // The lists of the inactive mode are emptied on the caller's object before
            // reconciling, so the caller's record is changed in place. Example: in template mode
            // Variables is cleared, so UpdateVariablesAsync is given an empty wanted set while the
            // stored variables are still passed as the existing set.
            if (visitRecordUpdated.VariableManagementMode == GridMode.ManageBySampleTemplates)
            {
                visitRecordUpdated.Variables.Clear();
                visitRecordUpdated.VariableSuites.Clear();
                visitRecordUpdated.DataSources.Clear();
                visitRecordUpdated.DataSourceFamilies.Clear();
            }
            else
            {
                visitRecordUpdated.SampleTemplates.Clear();
            }

            await UpdateDataSourceFamiliesAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateDataSourcesAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateVariablesAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateVariableSuitesAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateSampleTemplatesAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateSamplePointGroupsAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateSamplePointsAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateQAQCBlanksAsync(visitRecordUpdated).ConfigureAwait(false);
            await UpdateQAQCReplicatesAsync(visitRecordUpdated).ConfigureAwait(false);
            // Runs after every association set is written; it clears and rewrites all exclusion
            // tables for the record.
            await UpdateExclusionsAsync(visitRecordUpdated).ConfigureAwait(false);
            // Same recalculation as PerformRecheckAsync: load the schedule for
            // PercentageToComplete, populate the visit data, then update the percentage.
            MonitoringSchedule monitoringSchedule = await _monitoringScheduleRepository.GetAsync(visitRecordUpdated.MonitoringScheduleId).ConfigureAwait(false);
            await _visitRepository.PopulateDataVisitRecordAsync(visitRecordUpdated.Id).ConfigureAwait(false);
            await _visitRepository.UpdatePercentageCompleteAsync(userPrincipalities, visitRecordUpdated.Id, monitoringSchedule.PercentageToComplete).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.VisitRecord, visitRecordUpdated.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            return visitRecordUpdated.Id;
        }

        /// <summary>
        /// Recalculates without changing fields or logging. The record is read only for its
        /// MonitoringScheduleId; data is then populated and the percentage updated with that
        /// schedule's PercentageToComplete.
        /// </summary>
        public async Task PerformRecheckAsync(UserPrincipalities userPrincipalities, int visitId)
        {
            VisitRecord visitRecord = await _visitRepository.GetAsync(visitId).ConfigureAwait(false);
            MonitoringSchedule monitoringSchedule = await _monitoringScheduleRepository.GetAsync(visitRecord.MonitoringScheduleId).ConfigureAwait(false);
            await _visitRepository.PopulateDataVisitRecordAsync(visitId).ConfigureAwait(false);
            await _visitRepository.UpdatePercentageCompleteAsync(userPrincipalities, visitId, monitoringSchedule.PercentageToComplete).ConfigureAwait(false);
        }

        /// <summary>
        /// Attachments are matched by the composite key "AlertType::report key", so the same report
        /// under two alert types gives two entries. The update callback does nothing because equal
        /// keys mean equal pairs. When adding, the report name is looked up by key in the
        /// report-name list; if no report matches, FirstOrDefault yields a default pair and null is
        /// passed as the name.
        /// </summary>
        private async Task UpdateAlertAttachmentsAsync(VisitRecord visitRecord)
        {
            IEnumerable<KeyValuePair<AlertType, string>> existingAttachments = await _visitRecordAlertAttachmentRepository.GetForAsync(visitRecord.Id).ConfigureAwait(false);
            IEnumerable<KeyValuePair<string, string>> serverReports = await GetServerReportsWithReportNameAsync().ConfigureAwait(false);
            IEnumerable<KeyValuePair<string, string>> reports = serverReports;
            await _associatedObjectUpdateService.UpdateAsync((KeyValuePair<AlertType, string> attachment) => 
                $"{attachment.Key}::{attachment.Value}", existingAttachments, visitRecord.AlertAttachments, (KeyValuePair<AlertType, string> attachment) =>
                {
                    string value = reports.FirstOrDefault((KeyValuePair<string, string> x) => x.Key == attachment.Value).Value;
                    return _visitRecordAlertAttachmentRepository.AddAsync(visitRecord.Id, attachment.Key, attachment.Value, value);
                }, (KeyValuePair<AlertType, string> updated, KeyValuePair<AlertType, string> existing) => Task.CompletedTask, (KeyValuePair<AlertType, string> attachment) => _visitRecordAlertAttachmentRepository.RemoveAsync(visitRecord.Id, attachment.Key, attachment.Value)).ConfigureAwait(false);
        }

        /// <summary>
        /// Recipients use the same composite key, alert type then "::" then the int value, so one
        /// value under two alert types forms two entries. The update callback is a no-op for the
        /// same reason as with attachments.
        /// </summary>
        private async Task UpdateAlertRecipientsAsync(VisitRecord visitRecord)
        {
            IEnumerable<KeyValuePair<AlertType, int>> existingRecipients = await _visitRecordAlertRecipientRepository.GetForAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((KeyValuePair<AlertType, int> recipient) => 
                $"{recipient.Key}::{recipient.Value}", existingRecipients, visitRecord.AlertRecipients, (KeyValuePair<AlertType, int> recipient) => _visitRecordAlertRecipientRepository.AddAsync(visitRecord.Id, recipient.Key, recipient.Value), (KeyValuePair<AlertType, int> updated, KeyValuePair<AlertType, int> existing) => Task.CompletedTask, (KeyValuePair<AlertType, int> recipient) => _visitRecordAlertRecipientRepository.RemoveAsync(visitRecord.Id, recipient.Key, recipient.Value)).ConfigureAwait(false);
        }

        /// <summary>
        /// Integer id sets use the id itself as the key. The update callback is a no-op because an
        /// id carries no other data, so a change to the set can only be an add or a remove.
        /// </summary>
        private async Task UpdateDataSourceFamiliesAsync(VisitRecord visitRecord)
        {
            IEnumerable<int> existingDataSourceFamilies = await _visitRecordDataSourceFamilyRepository.GetForAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((int dataSourceFamilyId) => dataSourceFamilyId, existingDataSourceFamilies, visitRecord.DataSourceFamilies, (int dataSourceFamilyId) => _visitRecordDataSourceFamilyRepository.AddAsync(visitRecord.Id, dataSourceFamilyId), (int updatedId, int existingId) => Task.CompletedTask, (int dataSourceFamilyId) => _visitRecordDataSourceFamilyRepository.RemoveAsync(visitRecord.Id, dataSourceFamilyId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Same id-keyed pattern as data source families; in template mode UpdateAsync passes an
        /// emptied DataSources list here.
        /// </summary>
        private async Task UpdateDataSourcesAsync(VisitRecord visitRecord)
        {
            IEnumerable<int> existingDataSources = await _visitRecordDataSourceRepository.GetForAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((int sourceId) => sourceId, existingDataSources, visitRecord.DataSources, (int sourceId) => _visitRecordDataSourceRepository.AddAsync(visitRecord.Id, sourceId), (int updatedId, int existingId) => Task.CompletedTask, (int sourceId) => _visitRecordDataSourceRepository.RemoveAsync(visitRecord.Id, sourceId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Rewrites exclusions in full. All three exclusion tables for the record are cleared
        /// first, whatever the mode, then only entries matching the mode are added. Example: in
        /// template mode, an Exclusions list with one SampleTemplate entry and one Variable entry
        /// stores only the template exclusion; the variable entry is not written.
        /// </summary>
        private async Task UpdateExclusionsAsync(VisitRecord visitRecord)
        {
            await _visitRecordSampleTemplateExclusionRepository.RemoveAllAsync(visitRecord.Id).ConfigureAwait(false);
            await _visitRecordVariableExclusionRepository.RemoveAllAsync(visitRecord.Id).ConfigureAwait(false);
            await _visitRecordVariableSuiteExclusionRepository.RemoveAllAsync(visitRecord.Id).ConfigureAwait(false);
            if (visitRecord.VariableManagementMode == GridMode.ManageBySampleTemplates)
            {
                foreach (ExcludedObject templateExclusion in visitRecord.Exclusions.Where((ExcludedObject x) => x.ObjectType == ObjectType.SampleTemplate))
                {
                    await _visitRecordSampleTemplateExclusionRepository.AddAsync(visitRecord.Id, templateExclusion).ConfigureAwait(false);
                }
                // Template mode ends here, so no implied exclusions are requested.
                return;
            }

            foreach (ExcludedObject variableExclusion in visitRecord.Exclusions.Where((ExcludedObject x) => x.ObjectType == ObjectType.Variable))
            {
                await _visitRecordVariableExclusionRepository.AddAsync(visitRecord.Id, variableExclusion).ConfigureAwait(false);
            }

            foreach (ExcludedObject variableSuiteExclusion in visitRecord.Exclusions.Where((ExcludedObject x) => x.ObjectType == ObjectType.VariableSuite))
            {
                await _visitRecordVariableSuiteExclusionRepository.AddAsync(visitRecord.Id, variableSuiteExclusion).ConfigureAwait(false);
            }

            // Implied exclusions are requested only for ManageByVariables or ManageBySuites, after
            // the explicit variable and suite exclusions have been added. Any other non-template
            // mode stores just the explicit entries.
            if (visitRecord.VariableManagementMode == GridMode.ManageByVariables || visitRecord.VariableManagementMode == GridMode.ManageBySuites)
            {
                await _visitRecordVariableExclusionRepository.AddImpliedFromVariableSuitesAsync(visitRecord.Id, visitRecord.VariableManagementMode).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Blanks are keyed by item id. A changed Quantity is applied by removing and re-adding the
        /// row, since only AddAsync and RemoveAsync are used on this repository. Example: stored
        /// quantity 2 and wanted 3 gives RemoveAsync then AddAsync with 3; equal quantities cause
        /// no call.
        /// </summary>
        private async Task UpdateQAQCBlanksAsync(VisitRecord visitRecord)
        {
            IEnumerable<SampleTypeInheritedItem> existingBlanks = await _visitRecordQAQCRepository.GetBlanksAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((SampleTypeInheritedItem blank) => blank.Id, existingBlanks, visitRecord.QAQCBlanks, (SampleTypeInheritedItem blank) => _visitRecordQAQCRepository.AddAsync(visitRecord.Id, blank.Id, blank.Quantity), async (SampleTypeInheritedItem updated, SampleTypeInheritedItem existing) =>
            {
                if (updated.Quantity != existing.Quantity)
                {
                    await _visitRecordQAQCRepository.RemoveAsync(visitRecord.Id, updated.Id).ConfigureAwait(false);
                    await _visitRecordQAQCRepository.AddAsync(visitRecord.Id, updated.Id, updated.Quantity).ConfigureAwait(false);
                }
            }, (SampleTypeInheritedItem blank) => _visitRecordQAQCRepository.RemoveAsync(visitRecord.Id, blank.Id)).ConfigureAwait(false);
        }

        /// <summary>
        /// Same reconciliation as blanks, but for replicates through the same QA/QC repository,
        /// whose RemoveAsync takes only the record id and item id.
        /// </summary>
        private async Task UpdateQAQCReplicatesAsync(VisitRecord visitRecord)
        {
            IEnumerable<SampleTypeInheritedItem> existingReplicates = await _visitRecordQAQCRepository.GetReplicatesAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((SampleTypeInheritedItem replicate) => replicate.Id, existingReplicates, visitRecord.QAQCReplicates, (SampleTypeInheritedItem replicate) => _visitRecordQAQCRepository.AddAsync(visitRecord.Id, replicate.Id, replicate.Quantity), async (SampleTypeInheritedItem updated, SampleTypeInheritedItem existing) =>
            {
                if (updated.Quantity != existing.Quantity)
                {
                    await _visitRecordQAQCRepository.RemoveAsync(visitRecord.Id, updated.Id).ConfigureAwait(false);
                    await _visitRecordQAQCRepository.AddAsync(visitRecord.Id, updated.Id, updated.Quantity).ConfigureAwait(false);
                }
            }, (SampleTypeInheritedItem replicate) => _visitRecordQAQCRepository.RemoveAsync(visitRecord.Id, replicate.Id)).ConfigureAwait(false);
        }

        /// <summary>
        /// Id-keyed like the other integer sets, with a no-op update callback.
        /// </summary>
        private async Task UpdateSamplePointGroupsAsync(VisitRecord visitRecord)
        {
            IEnumerable<int> existingSamplePointGroups = await _visitRecordSamplePointGroupRepository.GetForAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((int samplePointGroupId) => samplePointGroupId, existingSamplePointGroups, visitRecord.SamplePointGroups, (int samplePointGroupId) => _visitRecordSamplePointGroupRepository.AddAsync(visitRecord.Id, samplePointGroupId), (int updatedId, int existingId) => Task.CompletedTask, (int samplePointGroupId) => _visitRecordSamplePointGroupRepository.RemoveAsync(visitRecord.Id, samplePointGroupId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Sample points are replaced in full: every stored row is removed, then each
        /// SamplePointStatus is added in list order. Status is passed both as its int value and as
        /// a flag that is true only for SampleTaken. An empty list leaves the record with no sample
        /// points.
        /// </summary>
        private async Task UpdateSamplePointsAsync(VisitRecord visitRecord)
        {
            await _visitRecordSamplePointRepository.RemoveAllAsync(visitRecord.Id).ConfigureAwait(false);
            foreach (SamplePointStatus samplePoint in visitRecord.SamplePoints)
            {
                await _visitRecordSamplePointRepository.AddAsync(visitRecord.Id, samplePoint.Id, (int)samplePoint.Status, samplePoint.Status == SampleStatus.SampleTaken, samplePoint.Comment, samplePoint.SampleReference, samplePoint.AssignedDate, samplePoint.AssignedTo, samplePoint.AssignedDate, samplePoint.ContainerCode, samplePoint.SampleTypeId, samplePoint.Ordering).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Id-keyed like the other integer sets; newSampleTypes is the record's own SampleTypes
        /// list.
        /// </summary>
        private async Task UpdateSampleTypesAsync(VisitRecord visitRecordUpdated)
        {
            IEnumerable<int> existingSampleTypes = await _visitRecordSampleTypeRepository.GetForAsync(visitRecordUpdated.Id).ConfigureAwait(false);
            IEnumerable<int> newSampleTypes = visitRecordUpdated.SampleTypes;
            await _associatedObjectUpdateService.UpdateAsync((int sampleTypeId) => sampleTypeId, existingSampleTypes, newSampleTypes, (int sampleTypeId) => _visitRecordSampleTypeRepository.AddAsync(visitRecordUpdated.Id, sampleTypeId), (int updated, int existing) => Task.CompletedTask, (int sampleTypeId) => _visitRecordSampleTypeRepository.RemoveAsync(visitRecordUpdated.Id, sampleTypeId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Id-keyed like the other integer sets, with a no-op update callback.
        /// </summary>
        private async Task UpdateSitesAsync(VisitRecord visitRecordUpdated)
        {
            IEnumerable<int> existingSites = await _visitRecordSiteRepository.GetForAsync(visitRecordUpdated.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((int siteId) => siteId, existingSites, visitRecordUpdated.Sites, (int siteId) => _visitRecordSiteRepository.AddAsync(visitRecordUpdated.Id, siteId), (int updated, int existing) => Task.CompletedTask, (int siteId) => _visitRecordSiteRepository.RemoveAsync(visitRecordUpdated.Id, siteId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Reconciles the record's Contacts list against the contact repository, id-keyed like the
        /// other integer sets.
        /// </summary>
        private async Task UpdateResponsibilitiesAsync(VisitRecord visitRecordUpdated)
        {
            IEnumerable<int> existingContacts = await _visitRecordContactRepository.GetForAsync(visitRecordUpdated.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((int contactId) => contactId, existingContacts, visitRecordUpdated.Contacts, (int contactId) => _visitRecordContactRepository.AddAsync(visitRecordUpdated.Id, contactId), (int updated, int existing) => Task.CompletedTask, (int contactId) => _visitRecordContactRepository.RemoveAsync(visitRecordUpdated.Id, contactId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Only the record's non-inherited templates are reconciled; inherited entries in
        /// SampleTemplates are filtered out before the call. The stored templates are read with the
        /// second argument set to true. A changed Ordering is applied by removing the row and
        /// adding it back with the new ordering.
        /// </summary>
        private async Task UpdateSampleTemplatesAsync(VisitRecord visitRecord)
        {
            IEnumerable<OrderedInheritedItem> existingTemplates = await _visitRecordSampleTemplateRepository.GetForAsync(visitRecord.Id, true).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((OrderedInheritedItem template) => template.Id, existingTemplates, visitRecord.SampleTemplates.Where((OrderedInheritedItem x) => !x.IsInherited), (OrderedInheritedItem template) => _visitRecordSampleTemplateRepository.AddAsync(visitRecord.Id, template.Id, template.Ordering), async (OrderedInheritedItem updated, OrderedInheritedItem existing) =>
            {
                if (updated.Ordering != existing.Ordering)
                {
                    await _visitRecordSampleTemplateRepository.RemoveAsync(visitRecord.Id, updated.Id).ConfigureAwait(false);
                    await _visitRecordSampleTemplateRepository.AddAsync(visitRecord.Id, updated.Id, updated.Ordering).ConfigureAwait(false);
                }
            }, (OrderedInheritedItem template) => _visitRecordSampleTemplateRepository.RemoveAsync(visitRecord.Id, template.Id)).ConfigureAwait(false);
        }

        /// <summary>
        /// Id-keyed; in template mode UpdateAsync passes an emptied Variables list here.
        /// </summary>
        private async Task UpdateVariablesAsync(VisitRecord visitRecord)
        {
            IEnumerable<int> existingVariables = await _visitRecordVariableRepository.GetForAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((int variableId) => variableId, existingVariables, visitRecord.Variables, (int variableId) => _visitRecordVariableRepository.AddAsync(visitRecord.Id, variableId), (int updatedId, int existingId) => Task.CompletedTask, (int variableId) => _visitRecordVariableRepository.RemoveAsync(visitRecord.Id, variableId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Id-keyed; in template mode UpdateAsync passes an emptied VariableSuites list here.
        /// </summary>
        private async Task UpdateVariableSuitesAsync(VisitRecord visitRecord)
        {
            IEnumerable<int> existingVariableSuites = await _visitRecordVariableSuiteRepository.GetForAsync(visitRecord.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync((int variableSuiteId) => variableSuiteId, existingVariableSuites, visitRecord.VariableSuites, (int variableSuiteId) => _visitRecordVariableSuiteRepository.AddAsync(visitRecord.Id, variableSuiteId), (int updatedId, int existingId) => Task.CompletedTask, (int variableSuiteId) => _visitRecordVariableSuiteRepository.RemoveAsync(visitRecord.Id, variableSuiteId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds key/name pairs with server reports first, then custom exports, each in the order
        /// its source returns them. With showDisplayName false, server reports give ReportName and
        /// exports their raw Name. With true, server reports give DisplayName and exports
        /// CleanAndTranslate(Name). Keys come from ReportKey or ExportKey, so an attachment stored
        /// with an export key also finds its name in this list.
        /// </summary>
        public async Task<IEnumerable<KeyValuePair<string, string>>> GetServerReportsAsync(bool showDisplayName)
        {
            IEnumerable<ServerReport> serverReports = await _serverReportManager.GetVisitRecordServerReportsAsync().ConfigureAwait(false);
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            result.AddRange(from x in serverReports
                            select new KeyValuePair<string, string>(x.ReportKey, showDisplayName ? x.DisplayName : x.ReportName));
            IEnumerable<ExportConfiguration> visitRecordExportsAsync = await _customExportRepository.GetVisitRecordExportsAsync().ConfigureAwait(false);
            result.AddRange(from x in visitRecordExportsAsync
                            select new KeyValuePair<string, string>(x.ExportKey, showDisplayName ? _translationService.CleanAndTranslate(x.Name) : x.Name));
            return result;
        }
    }
}
