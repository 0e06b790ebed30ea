/*
 * Persists a monitoring schedule together with the many child links it owns (sites, contacts,
 * sample points and groups, sample types, QA/QC blanks and replicates, alert attachments and
 * recipients, templates or variables, exclusions and inclusions), each through its own repository
 * keyed by the schedule id. AddAsync writes the schedule row first so every child insert has an
 * id. UpdateAsync reconciles each link set against what is stored and then updates the row itself.
 * GetAsync reads the row back and refills the lists. Email subject and message text is stored with
 * bracketed placeholder ids and handed out with placeholder keys, converting on each write and
 * read. AddAsync, DeleteAsync, RestoreAsync and UpdateAsync each finish by writing an object log
 * entry.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.DAL.Entities.Emails;

namespace RENBEBEX.BOL.Managers.MonitoringSchedules
{
    /// <summary>
    /// Holds no state of its own beyond the injected collaborators, so one instance can serve
    /// successive calls. Which child collections are read or written depends on
    /// VariableManagementMode: ManageBySampleTemplates uses sample templates, and any other mode
    /// uses data source families, data sources, variables and variable suites.
    /// </summary>
    public class MonitoringScheduleManager : IMonitoringScheduleManager
    {
        /// <summary>
        /// Owns the schedule row itself and the whole-schedule operations: hierarchy lookups,
        /// association queries, reordering and visit synchronisation.
        /// </summary>
        private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        /// <summary>
        /// Used for visit checks and rewrites: existence, moving the planned date and deleting
        /// future visits.
        /// </summary>
        private readonly IVisitRecordRepository _visitRepository;
        private readonly IMonitoringScheduleSiteRepository _monitoringScheduleSiteRepository;
        private readonly IMonitoringScheduleContactRepository _monitoringScheduleContactRepository;
        /// <summary>
        /// Attachments are identified by alert type plus object code. The report name stored with
        /// each one is looked up at insert time, not read back from the caller.
        /// </summary>
        private readonly IMonitoringScheduleAlertAttachmentRepository _monitoringScheduleAlertAttachmentRepository;
        private readonly IMonitoringScheduleAlertRecipientRepository _monitoringScheduleAlertRecipientRepository;
        /// <summary>
        /// Used here only to fetch the server report list that maps an attachment object code to
        /// its report name.
        /// </summary>
        private readonly IVisitRecordManager _visitRecordManager;
        /// <summary>
        /// Shared reconciliation helper. Each Update… method passes it a key selector, the stored
        /// items, the new items, and add, update and remove callbacks, so one matching routine
        /// serves every link type.
        /// </summary>
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IMonitoringScheduleSamplePointGroupRepository _monitoringScheduleSamplePointGroupRepository;
        private readonly IMonitoringScheduleSamplePointRepository _monitoringScheduleSamplePointRepository;
        private readonly IMonitoringScheduleSampleTypeRepository _monitoringScheduleSampleTypeRepository;
        private readonly IMonitoringScheduleDataSourceFamilyRepository _monitoringScheduleDataSourceFamilyRepository;        
        private readonly IMonitoringScheduleDataSourceRepository _monitoringScheduleDataSourceRepository;
        private readonly IMonitoringScheduleVariableRepository _monitoringScheduleVariableRepository;
        private readonly IMonitoringScheduleVariableSuiteRepository _monitoringScheduleVariableSuiteRepository;
        private readonly IMonitoringScheduleSampleTemplateRepository _monitoringScheduleSampleTemplateRepository;
        /// <summary>
        /// Both blanks and replicates go through this one repository. GetBlanksAsync and
        /// GetReplicatesAsync read them back as separate lists.
        /// </summary>
        private readonly IMonitoringScheduleQAQCSampleTypeRepository _monitoringScheduleQAQCSampleTypeRepository;
        /// <summary>
        /// Supplies the placeholder list (Id and Key pairs) for schedule emails, used to translate
        /// subject and message text both ways.
        /// </summary>
        private readonly IEmailPlaceholderManager _emailPlaceholderManager;
        /// <summary>
        /// The exclusion and inclusion repositories come in three kinds each (sample template,
        /// variable, variable suite). Every ExcludedObject or IncludedObject is routed to one of
        /// them by its ObjectType.
        /// </summary>
        private readonly IMonitoringScheduleSampleTemplateExclusionRepository _monitoringScheduleSampleTemplateExclusionRepository;
        private readonly IMonitoringScheduleVariableExclusionRepository _monitoringScheduleVariableExclusionRepository;
        private readonly IMonitoringScheduleVariableSuiteExclusionRepository _monitoringScheduleVariableSuiteExclusionRepository;
        private readonly IMonitoringScheduleSampleTemplateInclusionRepository _monitoringScheduleSampleTemplateInclusionRepository;
        private readonly IMonitoringScheduleVariableInclusionRepository _monitoringScheduleVariableInclusionRepository;
        private readonly IMonitoringScheduleVariableSuiteInclusionRepository _monitoringScheduleVariableSuiteInclusionRepository;


        /// <summary>
        /// Only stores the dependencies. No repository is called until a public method runs.
        /// </summary>
        public MonitoringScheduleManager(IMonitoringScheduleRepository monitoringScheduleRepository,
                                         IUsersRepository usersRepository,
                                         IObjectLogRepository objectLogRepository,
                                         IVisitRecordRepository visitRepository,
                                         IMonitoringScheduleSiteRepository monitoringScheduleSiteRepository,
                                         IMonitoringScheduleContactRepository monitoringScheduleContactRepository,
                                         IMonitoringScheduleAlertAttachmentRepository monitoringScheduleAlertAttachmentRepository,
                                         IMonitoringScheduleAlertRecipientRepository monitoringScheduleAlertRecipientRepository,
                                         IVisitRecordManager visitRecordManager,
                                         IAssociatedObjectUpdateService associatedObjectUpdateService,
                                         IMonitoringScheduleSamplePointGroupRepository monitoringScheduleSamplePointGroupRepository,
                                         IMonitoringScheduleSamplePointRepository monitoringScheduleSamplePointRepository,
                                         IMonitoringScheduleSampleTypeRepository monitoringScheduleSampleTypeRepository,
                                         IMonitoringScheduleDataSourceFamilyRepository monitoringScheduleDataSourceFamilyRepository,
                                         IMonitoringScheduleDataSourceRepository monitoringScheduleDataSourceRepository,
                                         IMonitoringScheduleVariableRepository monitoringScheduleVariableRepository,
                                         IMonitoringScheduleVariableSuiteRepository monitoringScheduleVariableSuiteRepository,
                                         IMonitoringScheduleSampleTemplateRepository monitoringScheduleSampleTemplateRepository,
                                         IMonitoringScheduleQAQCSampleTypeRepository monitoringScheduleQAQCSampleTypeRepository,
                                         IEmailPlaceholderManager emailPlaceholderManager,
                                         IMonitoringScheduleSampleTemplateExclusionRepository monitoringScheduleSampleTemplateExclusionRepository,
                                         IMonitoringScheduleVariableExclusionRepository monitoringScheduleVariableExclusionRepository,
                                         IMonitoringScheduleVariableSuiteExclusionRepository monitoringScheduleVariableSuiteExclusionRepository,
                                         IMonitoringScheduleSampleTemplateInclusionRepository monitoringScheduleSampleTemplateInclusionRepository,
                                         IMonitoringScheduleVariableInclusionRepository monitoringScheduleVariableInclusionRepository,
                                         IMonitoringScheduleVariableSuiteInclusionRepository monitoringScheduleVariableSuiteInclusionRepository)
        {
            _monitoringScheduleRepository = monitoringScheduleRepository;
            _usersRepository = usersRepository;
            _objectLogRepository = objectLogRepository;
            _visitRepository = visitRepository;
            _monitoringScheduleSiteRepository = monitoringScheduleSiteRepository;
            _monitoringScheduleContactRepository = monitoringScheduleContactRepository;
            _monitoringScheduleAlertAttachmentRepository = monitoringScheduleAlertAttachmentRepository;
            _monitoringScheduleAlertRecipientRepository = monitoringScheduleAlertRecipientRepository;
            _visitRecordManager = visitRecordManager;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _monitoringScheduleSamplePointGroupRepository = monitoringScheduleSamplePointGroupRepository;
            _monitoringScheduleSamplePointRepository = monitoringScheduleSamplePointRepository;
            _monitoringScheduleSampleTypeRepository = monitoringScheduleSampleTypeRepository;
            _monitoringScheduleDataSourceFamilyRepository = monitoringScheduleDataSourceFamilyRepository;
            _monitoringScheduleDataSourceRepository = monitoringScheduleDataSourceRepository;
            _monitoringScheduleVariableRepository = monitoringScheduleVariableRepository;
            _monitoringScheduleVariableSuiteRepository = monitoringScheduleVariableSuiteRepository;
            _monitoringScheduleSampleTemplateRepository = monitoringScheduleSampleTemplateRepository;
            _monitoringScheduleQAQCSampleTypeRepository = monitoringScheduleQAQCSampleTypeRepository;
            _emailPlaceholderManager = emailPlaceholderManager;
            _monitoringScheduleSampleTemplateExclusionRepository = monitoringScheduleSampleTemplateExclusionRepository;
            _monitoringScheduleVariableExclusionRepository = monitoringScheduleVariableExclusionRepository;
            _monitoringScheduleVariableSuiteExclusionRepository = monitoringScheduleVariableSuiteExclusionRepository;
            _monitoringScheduleSampleTemplateInclusionRepository = monitoringScheduleSampleTemplateInclusionRepository;
            _monitoringScheduleVariableInclusionRepository = monitoringScheduleVariableInclusionRepository;
            _monitoringScheduleVariableSuiteInclusionRepository = monitoringScheduleVariableSuiteInclusionRepository;
        }


        /// <summary>
        /// Creates a new schedule and all of its own child links, then returns the new id. The
        /// order matters: text conversion, then the row insert, then children, then the log. Each
        /// child insert needs the id returned by the row insert.
        /// </summary>
        public async Task<int> AddAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            monitoringSchedule.Id = 0;
            // Placeholder keys in the ten email text fields are turned into bracketed ids before
            // the row is stored, so the stored text holds ids. For example, a placeholder with Id
            // 7 and Key SITE turns "Visit SITE" into "Visit [7]". GetAsync reverses this.
            await ConvertEmailPlaceholderKeysToIdsAsync(monitoringSchedule).ConfigureAwait(false);

            // Must run before any child insert, because every child repository call below is keyed
            // by this id.
            monitoringSchedule.Id = await _monitoringScheduleRepository.AddAsync(monitoringSchedule, userPrincipalities).ConfigureAwait(false);

            // The report list is fetched once and reused for every attachment, rather than once
            // per attachment.
            IEnumerable<KeyValuePair<string, string>> reports = await _visitRecordManager.GetServerReportsWithReportNameAsync().ConfigureAwait(false);

            // Entries flagged IsInherited are skipped here and in the loops that follow, so only
            // the schedule's own entries are written as rows for this id.
            foreach (AttachmentInheritedItem attachment in monitoringSchedule.AlertAttachments.Where(x => !x.IsInherited))
            {
                // FirstOrDefault on a list of KeyValuePair yields a default pair when no key
                // matches the object code. In that case reportName is null and null is what gets
                // stored.
                string reportName = reports.FirstOrDefault(x => x.Key == attachment.ObjectCode).Value;
                await _monitoringScheduleAlertAttachmentRepository.AddAsync(monitoringSchedule.Id, attachment.AlertType, attachment.ObjectCode, reportName, userPrincipalities).ConfigureAwait(false);
            }
            foreach (RecipientInheritedItem recipient in monitoringSchedule.AlertRecipients.Where(x => !x.IsInherited))
            {
                await _monitoringScheduleAlertRecipientRepository.AddAsync(monitoringSchedule.Id, recipient.AlertType, recipient.ContactId, userPrincipalities).ConfigureAwait(false);
            }
            // Unlike the other collections, blanks and replicates are written without an
            // IsInherited filter. Each passes its sample type id and quantity to the same
            // repository call.
            foreach (SampleTypeInheritedItem blank in monitoringSchedule.QAQCBlanks)
            {
                await _monitoringScheduleQAQCSampleTypeRepository.AddAsync(monitoringSchedule.Id, blank.Id, blank.Quantity, userPrincipalities).ConfigureAwait(false);
            }
            foreach (SampleTypeInheritedItem replicate in monitoringSchedule.QAQCReplicates)
            {
                await _monitoringScheduleQAQCSampleTypeRepository.AddAsync(monitoringSchedule.Id, replicate.Id, replicate.Quantity, userPrincipalities).ConfigureAwait(false);
            }
            foreach (int groupId in monitoringSchedule.SamplePointGroups.Where(x => !x.IsInherited).Select(x => x.Id))
            {
                await _monitoringScheduleSamplePointGroupRepository.AddAsync(monitoringSchedule.Id, groupId, userPrincipalities).ConfigureAwait(false);
            }
            // Each sample point carries its own status, sample type id and ordering along with its
            // id, so all four are written per row.
            foreach (SamplePointInheritedItem samplePoint in monitoringSchedule.SamplePoints.Where(x => !x.IsInherited))
            {
                await _monitoringScheduleSamplePointRepository.AddAsync(monitoringSchedule.Id, samplePoint.Id, samplePoint.Status, samplePoint.SampleTypeId, samplePoint.Ordering, userPrincipalities).ConfigureAwait(false);
            }
            foreach (InheritedItem sampleType in monitoringSchedule.SampleTypes.Where(x => !x.IsInherited))
            {
                await _monitoringScheduleSampleTypeRepository.AddAsync(monitoringSchedule.Id, sampleType.Id, userPrincipalities).ConfigureAwait(false);
            }
            foreach (int siteId in monitoringSchedule.Sites.Where(x => !x.IsInherited).Select(x => x.Id))
            {
                await _monitoringScheduleSiteRepository.AddAsync(monitoringSchedule.Id, siteId, userPrincipalities).ConfigureAwait(false);
            }
            foreach (int contactId in monitoringSchedule.Contacts.Where(x => !x.IsInherited).Select(x => x.Id))
            {
                await _monitoringScheduleContactRepository.AddAsync(monitoringSchedule.Id, contactId, userPrincipalities).ConfigureAwait(false);
            }

            // Only the link sets for the active mode are written. Exclusions and inclusions whose
            // ObjectType does not match the branch are silently ignored. For example, a
            // SampleTemplate exclusion in a variables-mode schedule is dropped.
            if (monitoringSchedule.VariableManagementMode == GridMode.ManageBySampleTemplates)
            {
                foreach (OrderedInheritedItem sampleTemplate in monitoringSchedule.SampleTemplates.Where(x => !x.IsInherited))
                {
                    await _monitoringScheduleSampleTemplateRepository.AddAsync(monitoringSchedule.Id, sampleTemplate.Id, sampleTemplate.Ordering, userPrincipalities).ConfigureAwait(false);
                }
                // Exclusions are filtered by ObjectType rather than IsInherited, so every sample
                // template exclusion in the list is written regardless of inheritance.
                foreach (ExcludedObject exclusion in monitoringSchedule.Exclusions.Where(x => x.ObjectType == ObjectType.SampleTemplate))
                {
                    await _monitoringScheduleSampleTemplateExclusionRepository.AddAsync(monitoringSchedule.Id, exclusion, userPrincipalities).ConfigureAwait(false);
                }
                foreach (IncludedObject inclusion in monitoringSchedule.Inclusions.Where(x => x.ObjectType == ObjectType.SampleTemplate))
                {
                    await _monitoringScheduleSampleTemplateInclusionRepository.AddAsync(monitoringSchedule.Id, inclusion, userPrincipalities).ConfigureAwait(false);
                }
            }
            else
            {
                // Any mode other than ManageBySampleTemplates takes this branch, so all four
                // variable-side link sets are written even when only one of them is used to manage
                // the grid.
                foreach (InheritedItem dataSourceFamily in monitoringSchedule.DataSourceFamilies.Where(x => !x.IsInherited))
                {
                    await _monitoringScheduleDataSourceFamilyRepository.AddAsync(monitoringSchedule.Id, dataSourceFamily.Id, userPrincipalities).ConfigureAwait(false);
                }
                foreach (InheritedItem dataSource in monitoringSchedule.DataSources.Where(x => !x.IsInherited))
                {
                    await _monitoringScheduleDataSourceRepository.AddAsync(monitoringSchedule.Id, dataSource.Id, userPrincipalities).ConfigureAwait(false);
                }
                foreach (int variableId in monitoringSchedule.Variables.Where(x => !x.IsInherited).Select(x => x.Id))
                {
                    await _monitoringScheduleVariableRepository.AddAsync(monitoringSchedule.Id, variableId, userPrincipalities).ConfigureAwait(false);
                }
                foreach (int suiteId in monitoringSchedule.VariableSuites.Where(x => !x.IsInherited).Select(x => x.Id))
                {
                    await _monitoringScheduleVariableSuiteRepository.AddAsync(monitoringSchedule.Id, suiteId, userPrincipalities).ConfigureAwait(false);
                }

                // The single Exclusions list is split by ObjectType into the variable and variable
                // suite repositories. The same split is used for Inclusions below.
                foreach (ExcludedObject exclusion in monitoringSchedule.Exclusions.Where(x => x.ObjectType == ObjectType.Variable))
                {
                    await _monitoringScheduleVariableExclusionRepository.AddAsync(monitoringSchedule.Id, exclusion, userPrincipalities).ConfigureAwait(false);
                }
                foreach (ExcludedObject exclusion in monitoringSchedule.Exclusions.Where(x => x.ObjectType == ObjectType.VariableSuite))
                {
                    await _monitoringScheduleVariableSuiteExclusionRepository.AddAsync(monitoringSchedule.Id, exclusion, userPrincipalities).ConfigureAwait(false);
                }
                foreach (IncludedObject inclusion in monitoringSchedule.Inclusions.Where(x => x.ObjectType == ObjectType.Variable))
                {
                    await _monitoringScheduleVariableInclusionRepository.AddAsync(monitoringSchedule.Id, inclusion, userPrincipalities).ConfigureAwait(false);
                }
                foreach (IncludedObject inclusion in monitoringSchedule.Inclusions.Where(x => x.ObjectType == ObjectType.VariableSuite))
                {
                    await _monitoringScheduleVariableSuiteInclusionRepository.AddAsync(monitoringSchedule.Id, inclusion, userPrincipalities).ConfigureAwait(false);
                }

                // Only ManageByVariables and ManageBySuites trigger this step. It runs after all
                // variable, suite and explicit exclusion rows for the new id have been written,
                // and the mode is passed along to the repository.
                if (monitoringSchedule.VariableManagementMode == GridMode.ManageByVariables || monitoringSchedule.VariableManagementMode == GridMode.ManageBySuites)
                {
                    await _monitoringScheduleVariableExclusionRepository.AddImpliedFromVariableSuitesAsync(monitoringSchedule.Id, monitoringSchedule.VariableManagementMode, userPrincipalities).ConfigureAwait(false);
                }
            }
            // Written last, so a failure in any earlier insert leaves no creation entry in the log
            // for a partly written schedule.
            await _objectLogRepository.AddAsync(ObjectType.MonitoringSchedule, monitoringSchedule.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            return monitoringSchedule.Id;
        }

        /// <summary>
        /// The delete is issued first and the log entry second. If the repository call throws,
        /// nothing is logged.
        /// </summary>
        public async Task DeleteAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            await _monitoringScheduleRepository.DeleteAsync(monitoringScheduleId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.MonitoringSchedule, monitoringScheduleId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Mirrors DeleteAsync: repository restore first, then a Restored log entry, with the same
        /// failure behaviour.
        /// </summary>
        public async Task RestoreAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            await _monitoringScheduleRepository.RestoreAsync(monitoringScheduleId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.MonitoringSchedule, monitoringScheduleId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Pass-through to the repository. Returns pairs keyed by sample type id, not scoped to any
        /// schedule.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllSampleTypesAsync()
        {
            return _monitoringScheduleSampleTypeRepository.GetAllAsync();
        }

        /// <summary>
        /// Pass-through. Returns pairs keyed by sample template id, not scoped to any schedule.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllSampleTemplatesAsync()
        {
            return _monitoringScheduleSampleTemplateRepository.GetAllAsync();
        }

        /// <summary>
        /// Returns null unchanged when no schedule has this id. Otherwise it fills the schedule's
        /// lists from the child repositories. Each list is filled with AddRange, so results are
        /// appended to whatever the lists held when the repository returned the schedule.
        /// </summary>
        public async Task<MonitoringSchedule> GetAsync(int monitoringScheduleId)
        {
            MonitoringSchedule monitoringSchedule = await _monitoringScheduleRepository.GetAsync(monitoringScheduleId).ConfigureAwait(false);
            if (monitoringSchedule != null)
            {
                // Turns stored bracketed ids back into keys, so the caller sees the same text form
                // that AddAsync and UpdateAsync accept.
                await ConvertEmailPlaceholderIdsToKeysAsync(monitoringSchedule).ConfigureAwait(false);

                // A zero or negative UpdateUserId skips the lookup and leaves UpdateUsername as
                // the repository set it. A positive id that matches no user yields an empty
                // string.
                if (monitoringSchedule.UpdateUserId > 0)
                {
                    DatabaseUser user = await _usersRepository.GetByIdAsync(monitoringSchedule.UpdateUserId).ConfigureAwait(false);
                    monitoringSchedule.UpdateUsername = user?.Name ?? string.Empty;
                }

                monitoringSchedule.Hierarchy.AddRange(await _monitoringScheduleRepository.GetHierarchyAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.AlertAttachments.AddRange(await _monitoringScheduleAlertAttachmentRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.AlertRecipients.AddRange(await _monitoringScheduleAlertRecipientRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.Contacts.AddRange(await _monitoringScheduleContactRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                // Blanks and replicates come back as two separate lists, although they are written
                // through the same repository.
                monitoringSchedule.QAQCBlanks.AddRange(await _monitoringScheduleQAQCSampleTypeRepository.GetBlanksAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.QAQCReplicates.AddRange(await _monitoringScheduleQAQCSampleTypeRepository.GetReplicatesAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.SamplePointGroups.AddRange(await _monitoringScheduleSamplePointGroupRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.SamplePoints.AddRange(await _monitoringScheduleSamplePointRepository.GetStatusForAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.SampleTypes.AddRange(await _monitoringScheduleSampleTypeRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                monitoringSchedule.Sites.AddRange(await _monitoringScheduleSiteRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));

                // Only the active mode's link sets are loaded. The other mode's lists are left
                // untouched, so a schedule in template mode returns no variables even if such rows
                // exist.
                if (monitoringSchedule.VariableManagementMode == GridMode.ManageBySampleTemplates)
                {
                    monitoringSchedule.SampleTemplates.AddRange(await _monitoringScheduleSampleTemplateRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.Exclusions.AddRange(await _monitoringScheduleSampleTemplateExclusionRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.Inclusions.AddRange(await _monitoringScheduleSampleTemplateInclusionRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                }
                else
                {
                    monitoringSchedule.DataSourceFamilies.AddRange(await _monitoringScheduleDataSourceFamilyRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.DataSources.AddRange(await _monitoringScheduleDataSourceRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.Variables.AddRange(await _monitoringScheduleVariableRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.VariableSuites.AddRange(await _monitoringScheduleVariableSuiteRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));

                    // In variable mode, Exclusions and Inclusions are each assembled from two
                    // repositories, variables first and then suites. Callers that need one kind
                    // must filter by ObjectType.
                    monitoringSchedule.Exclusions.AddRange(await _monitoringScheduleVariableExclusionRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.Exclusions.AddRange(await _monitoringScheduleVariableSuiteExclusionRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.Inclusions.AddRange(await _monitoringScheduleVariableInclusionRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                    monitoringSchedule.Inclusions.AddRange(await _monitoringScheduleVariableSuiteInclusionRepository.GetForAsync(monitoringScheduleId).ConfigureAwait(false));
                }
            }
            return monitoringSchedule;
        }

        /// <summary>
        /// Pass-through. Unlike GetAsync, the result is returned as the repository builds it: no
        /// placeholder conversion, no username and no child lists.
        /// </summary>
        public Task<MonitoringSchedule> GetByNameAsync(string name)
        {
            return _monitoringScheduleRepository.GetByNameAsync(name);
        }

        /// <summary>
        /// Pass-through listing deleted schedules for the given principalities, returned without
        /// child lists.
        /// </summary>
        public Task<IEnumerable<MonitoringSchedule>> GetDeletedAsync(UserPrincipalities userPrincipalities)
        {
            return _monitoringScheduleRepository.GetDeletedAsync(userPrincipalities);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetWithDeletedVisitsAsync(UserPrincipalities userPrincipalities)
        {
            return _monitoringScheduleRepository.GetWithDeletedVisitsAsync(userPrincipalities);
        }

        /// <summary>
        /// Builds the combined view of a schedule and its hierarchy. The flag settings come from
        /// the schedule returned by GetFirstInHierarchyAsync, while every child list comes from the
        /// GetHierarchicalForAsync calls for the given id. Unlike GetAsync, all link sets are
        /// loaded regardless of VariableManagementMode.
        /// </summary>
        public async Task<HierarchicalMonitoringSchedule> GetHierarchicalMonitoringScheduleForAsync(int monitoringScheduleId)
        {
            HierarchicalMonitoringSchedule hierarchy = new();
            // The id must resolve to a schedule. There is no null check before its settings are
            // read on the next lines.
            MonitoringSchedule monitoringSchedule = await _monitoringScheduleRepository.GetFirstInHierarchyAsync(monitoringScheduleId).ConfigureAwait(false);
            hierarchy.VariableManagementMode = monitoringSchedule.VariableManagementMode;
            hierarchy.AllAndFutureSampleTypes = monitoringSchedule.AllSampleTypes;
            hierarchy.ExpectAllSampleTypes = monitoringSchedule.ExpectAllSampleTypes;
            hierarchy.UsePercentageForReplicates = monitoringSchedule.UsePercentageForReplicates;
            hierarchy.MicroVisit = monitoringSchedule.MicroVisit;
            hierarchy.AutomaticSampleRefs = monitoringSchedule.AutomaticSampleRefs;
            hierarchy.SampleReferenceRequired = monitoringSchedule.SampleReference;
            // Blanks and replicates are reduced to id-to-quantity pairs. For example, a blank with
            // Id 12 and Quantity 2 becomes the pair (12, 2.0).
            hierarchy.Blanks.AddRange((await _monitoringScheduleQAQCSampleTypeRepository.GetBlanksAsync(monitoringScheduleId).ConfigureAwait(false)).Select(x => new KeyValuePair<int, double>(x.Id, x.Quantity)));
            hierarchy.Replicates.AddRange((await _monitoringScheduleQAQCSampleTypeRepository.GetReplicatesAsync(monitoringScheduleId).ConfigureAwait(false)).Select(x => new KeyValuePair<int, double>(x.Id, x.Quantity)));
            hierarchy.AlertAttachments.AddRange(await _monitoringScheduleAlertAttachmentRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.AlertRecipients.AddRange(await _monitoringScheduleAlertRecipientRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Contacts.AddRange(await _monitoringScheduleContactRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.DataSources.AddRange(await _monitoringScheduleDataSourceRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.DataSourceFamilies.AddRange(await _monitoringScheduleDataSourceFamilyRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.SamplePointGroups.AddRange(await _monitoringScheduleSamplePointGroupRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.SamplePoints.AddRange(await _monitoringScheduleSamplePointRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.SampleTemplates.AddRange(await _monitoringScheduleSampleTemplateRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.SampleTypes.AddRange(await _monitoringScheduleSampleTypeRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Sites.AddRange(await _monitoringScheduleSiteRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Variables.AddRange(await _monitoringScheduleVariableRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.VariableSuites.AddRange(await _monitoringScheduleVariableSuiteRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            // All three exclusion kinds and all three inclusion kinds are appended into single
            // lists, in the order sample template, variable, suite.
            hierarchy.Exclusions.AddRange(await _monitoringScheduleSampleTemplateExclusionRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Exclusions.AddRange(await _monitoringScheduleVariableExclusionRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Exclusions.AddRange(await _monitoringScheduleVariableSuiteExclusionRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Inclusions.AddRange(await _monitoringScheduleSampleTemplateInclusionRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Inclusions.AddRange(await _monitoringScheduleVariableInclusionRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Inclusions.AddRange(await _monitoringScheduleVariableSuiteInclusionRepository.GetHierarchicalForAsync(monitoringScheduleId).ConfigureAwait(false));
            hierarchy.Hierarchy.AddRange(await _monitoringScheduleRepository.GetHierarchyAsync(monitoringScheduleId).ConfigureAwait(false));
            return hierarchy;
        }

        /// <summary>
        /// Answers from the visit repository alone. The schedule row is not read.
        /// </summary>
        public Task<bool> HasExistingVisitRecordsAsync(int monitoringScheduleId)
        {
            return _visitRepository.ExistsForMonitoringScheduleAsync(monitoringScheduleId);
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int monitoringScheduleId)
        {
            return _monitoringScheduleRepository.GetAssociationsAsync(monitoringScheduleId);
        }

        /// <summary>
        /// Pass-through. The frequency argument is handed to the repository as is, and the result
        /// is a double.
        /// </summary>
        public Task<double> GetMaxSampleDelayAsync(MonitoringScheduleFrequency monitoringScheduleFrequency)
        {
            return _monitoringScheduleRepository.GetMaxSampleDelayAsync(monitoringScheduleFrequency);
        }

        /// <summary>
        /// Pass-through, scoped by principalities and folder. GetAdHocAsync below has the same
        /// shape.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities, int folderId)
        {
            return _monitoringScheduleRepository.GetHistoricAsync(userPrincipalities, folderId);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities, int folderId)
        {
            return _monitoringScheduleRepository.GetAdHocAsync(userPrincipalities, folderId);
        }

        /// <summary>
        /// Pass-through. All filtering is decided by the ParentSearch fields.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetPossibleParentsAsync(ParentSearch searchParameters)
        {
            return _monitoringScheduleRepository.GetPossibleParentsAsync(searchParameters);
        }

        /// <summary>
        /// Saves an edited schedule. The order is: placeholder conversion, planned date move,
        /// reconciliation of the link sets, the row update, wholesale rewrites of sample points,
        /// exclusions and inclusions, reordering, optional visit resync, and the log. Returns the
        /// id reported by the repository update.
        /// </summary>
        public async Task<int> UpdateAsync(MonitoringSchedule monitoringScheduleUpdated, UserPrincipalities userPrincipalities)
        {
            // Converts keys to bracketed ids in place on the caller's object, so after this call
            // the caller's instance holds stored-form text.
            await ConvertEmailPlaceholderKeysToIdsAsync(monitoringScheduleUpdated).ConfigureAwait(false);

            // Reads the stored row only to compare NextVisit. The id must already exist, because
            // the result is dereferenced without a null check.
            MonitoringSchedule existingMonitoringSchedule = await _monitoringScheduleRepository.GetAsync(monitoringScheduleUpdated.Id).ConfigureAwait(false);
            // The planned date moves only when the caller supplies a NextVisit that differs from
            // the stored one. When the stored NextVisit is null, the schedule Start is used as the
            // old date. For example, with stored null, Start on day 5 and a new NextVisit on day
            // 9, visits are moved from day 5 to day 9.
            if (monitoringScheduleUpdated.NextVisit != null && existingMonitoringSchedule.NextVisit != monitoringScheduleUpdated.NextVisit)
            {
                await _visitRepository.MovePlannedDateAsync(userPrincipalities, monitoringScheduleUpdated.Id, monitoringScheduleUpdated.NextVisit.Value, existingMonitoringSchedule.NextVisit ?? monitoringScheduleUpdated.Start).ConfigureAwait(false);
            }

            // These reconciliations run before the row update. Each one reads the stored links,
            // compares them with the edited lists and issues only the needed adds and removes.
            await UpdateAlertAttachmentsAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateAlertRecipientsAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateQAQCBlanksAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateQAQCReplicatesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateContactsAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);            
            await UpdateSamplePointGroupsAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);            
            await UpdateSampleTypesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);            
            await UpdateSitesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);

            // The lists for the inactive mode are emptied. The matching Update… calls below then
            // get no own items, so stored own rows of that kind are passed to the remove
            // callbacks. For example, switching a schedule from variables to templates clears
            // Variables, and its stored variable links are removed.
            if (monitoringScheduleUpdated.VariableManagementMode == GridMode.ManageBySampleTemplates)
            {
                monitoringScheduleUpdated.DataSources.Clear();
                monitoringScheduleUpdated.DataSourceFamilies.Clear();
                monitoringScheduleUpdated.Variables.Clear();
                monitoringScheduleUpdated.VariableSuites.Clear();
            }
            else
            {
                monitoringScheduleUpdated.SampleTemplates.Clear();
            }

            // All five run on every update, whatever the mode. The cleared lists are what make the
            // inactive ones remove rather than keep their rows.
            await UpdateSampleTemplatesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateDataSourceFamiliesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateDataSourcesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateVariablesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateVariableSuitesAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);            

            // The row update runs after the link reconciliation, and the id it returns replaces
            // the caller's id for every later step and for the return value.
            monitoringScheduleUpdated.Id = await _monitoringScheduleRepository.UpdateAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);

            // Sample points, exclusions and inclusions are rewritten after the row update by
            // delete-all and reinsert rather than reconciled. Any stored row not in the edited
            // lists is therefore gone.
            await UpdateSamplePointsAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);            
            await UpdateExclusionsAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);
            await UpdateInclusionsAsync(monitoringScheduleUpdated, userPrincipalities).ConfigureAwait(false);            

            // Runs after every link write, so the reorder sees the final set of rows for this id.
            await _monitoringScheduleRepository.ReorderObjectsAsync(monitoringScheduleUpdated.Id, userPrincipalities).ConfigureAwait(false);

            // NextVisit is compared with the current date and time, not the start of today. A null
            // NextVisit makes the lifted comparison false, so .Value below is only reached when a
            // value exists. Ad hoc schedules never take this path.
            if (!monitoringScheduleUpdated.IsAdHoc && monitoringScheduleUpdated.NextVisit < DateTime.Now)
            {
                // If next visit that is before today then just remove all future visits and create a new one.
                await _visitRepository.DeleteFutureVisitsAsync(monitoringScheduleUpdated.Id, monitoringScheduleUpdated.NextVisit.Value).ConfigureAwait(false);
                // Called after the future visits from NextVisit onward have been deleted, so
                // synchronisation starts from that cleared state.
                await _monitoringScheduleRepository.SynchroniseSchedulesAsync(monitoringScheduleUpdated.Id, monitoringScheduleUpdated.NextVisit.Value).ConfigureAwait(false);
            }
            
            // Logged only after every write has succeeded. An exception anywhere above leaves no
            // Changed entry.
            await _objectLogRepository.AddAsync(ObjectType.MonitoringSchedule, monitoringScheduleUpdated.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            return monitoringScheduleUpdated.Id;
        }


        #region Update Methods

        /// <summary>
        /// Matches attachments by a string key built from the alert type name and object code, for
        /// example "&lt;type&gt;::R1". The same report used for two alert types therefore counts as
        /// two links. A matched pair calls a no-op, so only adds and removes reach the repository.
        /// </summary>
        private async Task UpdateAlertAttachmentsAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<AttachmentInheritedItem> existingAttachments = await _monitoringScheduleAlertAttachmentRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);
            IEnumerable<KeyValuePair<string, string>> reports = await _visitRecordManager.GetServerReportsWithReportNameAsync().ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<AttachmentInheritedItem, string>(
                attachment => attachment.AlertType.ToString() + "::" + attachment.ObjectCode,
                existingAttachments.Where(x => !x.IsInherited),
                monitoringSchedule.AlertAttachments.Where(x => !x.IsInherited),
                attachment =>
                {
                    // The report name is resolved only for attachments being added. It is null
                    // when the object code is not in the server report list.
                    string reportName = reports.FirstOrDefault(x => x.Key == attachment.ObjectCode).Value;
                    return _monitoringScheduleAlertAttachmentRepository.AddAsync(monitoringSchedule.Id, attachment.AlertType, attachment.ObjectCode, reportName, userPrincipalities);
                },
                (updated, existing) => Task.CompletedTask,
                attachment => _monitoringScheduleAlertAttachmentRepository.RemoveAsync(monitoringSchedule.Id, attachment.AlertType, attachment.ObjectCode, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// The key joins the alert type name and contact id, for example "&lt;type&gt;::42". A
        /// contact that receives two kinds of alert counts as two links, and matched pairs need no
        /// write.
        /// </summary>
        private async Task UpdateAlertRecipientsAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<RecipientInheritedItem> existingRecipients = await _monitoringScheduleAlertRecipientRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<RecipientInheritedItem, string>(
                recipient => recipient.AlertType.ToString() + "::" + recipient.ContactId.ToString(),
                existingRecipients.Where(x => !x.IsInherited),
                monitoringSchedule.AlertRecipients.Where(x => !x.IsInherited),
                recipient => _monitoringScheduleAlertRecipientRepository.AddAsync(monitoringSchedule.Id, recipient.AlertType, recipient.ContactId, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                recipient => _monitoringScheduleAlertRecipientRepository.RemoveAsync(monitoringSchedule.Id, recipient.AlertType, recipient.ContactId, userPrincipalities)
            ).ConfigureAwait(false);
        }

        private async Task UpdateDataSourceFamiliesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingDataSourceFamilies = await _monitoringScheduleDataSourceFamilyRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(
                dataSourceFamily => dataSourceFamily.Id,
                existingDataSourceFamilies.Where(x => !x.IsInherited),
                monitoringSchedule.DataSourceFamilies.Where(x => !x.IsInherited),
                dataSourceFamily => _monitoringScheduleDataSourceFamilyRepository.AddAsync(monitoringSchedule.Id, dataSourceFamily.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                dataSourceFamily => _monitoringScheduleDataSourceFamilyRepository.RemoveAsync(monitoringSchedule.Id, dataSourceFamily.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Same pattern as data source families: own items only, keyed by id, no-op on match.
        /// </summary>
        private async Task UpdateDataSourcesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingDataSources = await _monitoringScheduleDataSourceRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(
                source => source.Id,
                existingDataSources.Where(x => !x.IsInherited),
                monitoringSchedule.DataSources.Where(x => !x.IsInherited),
                source => _monitoringScheduleDataSourceRepository.AddAsync(monitoringSchedule.Id, source.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                source => _monitoringScheduleDataSourceRepository.RemoveAsync(monitoringSchedule.Id, source.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes every stored exclusion of all three kinds first, then reinserts only those
        /// matching the current mode. Exclusions of the other mode's kinds are dropped even if they
        /// are still in the list.
        /// </summary>
        private async Task UpdateExclusionsAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            await _monitoringScheduleSampleTemplateExclusionRepository.RemoveAllForAsync(monitoringSchedule.Id, userPrincipalities).ConfigureAwait(false);
            await _monitoringScheduleVariableExclusionRepository.RemoveAllForAsync(monitoringSchedule.Id, userPrincipalities).ConfigureAwait(false);
            await _monitoringScheduleVariableSuiteExclusionRepository.RemoveAllForAsync(monitoringSchedule.Id, userPrincipalities).ConfigureAwait(false);

            // The branch mirrors AddAsync: template exclusions in template mode, variable and
            // suite exclusions otherwise.
            if (monitoringSchedule.VariableManagementMode == GridMode.ManageBySampleTemplates)
            {
                foreach (ExcludedObject exclusion in monitoringSchedule.Exclusions.Where(x => x.ObjectType == ObjectType.SampleTemplate))
                {
                    await _monitoringScheduleSampleTemplateExclusionRepository.AddAsync(monitoringSchedule.Id, exclusion, userPrincipalities).ConfigureAwait(false);
                }
            }
            else
            {
                foreach (ExcludedObject exclusion in monitoringSchedule.Exclusions.Where(x => x.ObjectType == ObjectType.Variable))
                {
                    await _monitoringScheduleVariableExclusionRepository.AddAsync(monitoringSchedule.Id, exclusion, userPrincipalities).ConfigureAwait(false);
                }
                foreach (ExcludedObject exclusion in monitoringSchedule.Exclusions.Where(x => x.ObjectType == ObjectType.VariableSuite))
                {
                    await _monitoringScheduleVariableSuiteExclusionRepository.AddAsync(monitoringSchedule.Id, exclusion, userPrincipalities).ConfigureAwait(false);
                }

                if (monitoringSchedule.VariableManagementMode == GridMode.ManageByVariables || monitoringSchedule.VariableManagementMode == GridMode.ManageBySuites)
                {
                    await _monitoringScheduleVariableExclusionRepository.AddImpliedFromVariableSuitesAsync(monitoringSchedule.Id, monitoringSchedule.VariableManagementMode, userPrincipalities).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Same delete-all-then-reinsert scheme as UpdateExclusionsAsync across the three inclusion
        /// repositories. There is no implied-inclusion step.
        /// </summary>
        private async Task UpdateInclusionsAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            await _monitoringScheduleSampleTemplateInclusionRepository.RemoveAllForAsync(monitoringSchedule.Id, userPrincipalities).ConfigureAwait(false);
            await _monitoringScheduleVariableInclusionRepository.RemoveAllForAsync(monitoringSchedule.Id, userPrincipalities).ConfigureAwait(false);
            await _monitoringScheduleVariableSuiteInclusionRepository.RemoveAllForAsync(monitoringSchedule.Id, userPrincipalities).ConfigureAwait(false);

            if (monitoringSchedule.VariableManagementMode == GridMode.ManageBySampleTemplates)
            {
                foreach (IncludedObject inclusion in monitoringSchedule.Inclusions.Where(x => x.ObjectType == ObjectType.SampleTemplate))
                {
                    await _monitoringScheduleSampleTemplateInclusionRepository.AddAsync(monitoringSchedule.Id, inclusion, userPrincipalities).ConfigureAwait(false);
                }
            }
            else
            {
                foreach (IncludedObject inclusion in monitoringSchedule.Inclusions.Where(x => x.ObjectType == ObjectType.Variable))
                {
                    await _monitoringScheduleVariableInclusionRepository.AddAsync(monitoringSchedule.Id, inclusion, userPrincipalities).ConfigureAwait(false);
                }
                foreach (IncludedObject inclusion in monitoringSchedule.Inclusions.Where(x => x.ObjectType == ObjectType.VariableSuite))
                {
                    await _monitoringScheduleVariableSuiteInclusionRepository.AddAsync(monitoringSchedule.Id, inclusion, userPrincipalities).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Blanks are reconciled without an IsInherited filter, keyed by sample type id.
        /// </summary>
        private async Task UpdateQAQCBlanksAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {            
            IEnumerable<SampleTypeInheritedItem> existingQAQCBlanks = await _monitoringScheduleQAQCSampleTypeRepository.GetBlanksAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<SampleTypeInheritedItem, int>(
                blank => blank.Id,
                existingQAQCBlanks,
                monitoringSchedule.QAQCBlanks,
                blank => _monitoringScheduleQAQCSampleTypeRepository.AddAsync(monitoringSchedule.Id, blank.Id, blank.Quantity, userPrincipalities),
                async (updated, existing) => {
                    // Quantities are compared exactly. A change is applied as a remove followed by
                    // an add for the same id. For example, a stored quantity of 1 edited to 3
                    // deletes the row and inserts one with 3, and an unchanged quantity causes no
                    // write.
                    if (updated.Quantity != existing.Quantity)
                    {
                        await _monitoringScheduleQAQCSampleTypeRepository.RemoveAsync(monitoringSchedule.Id, updated.Id, userPrincipalities).ConfigureAwait(false);
                        await _monitoringScheduleQAQCSampleTypeRepository.AddAsync(monitoringSchedule.Id, updated.Id, updated.Quantity, userPrincipalities).ConfigureAwait(false);
                    }
                },
                blank => _monitoringScheduleQAQCSampleTypeRepository.RemoveAsync(monitoringSchedule.Id, blank.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Identical to the blanks reconciliation but over the replicate lists: keyed by id,
        /// unfiltered, with a quantity change applied as remove then add.
        /// </summary>
        private async Task UpdateQAQCReplicatesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<SampleTypeInheritedItem> existingQAQCReplicates = await _monitoringScheduleQAQCSampleTypeRepository.GetReplicatesAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<SampleTypeInheritedItem, int>(
                replicate => replicate.Id,
                existingQAQCReplicates,
                monitoringSchedule.QAQCReplicates,
                replicate => _monitoringScheduleQAQCSampleTypeRepository.AddAsync(monitoringSchedule.Id, replicate.Id, replicate.Quantity, userPrincipalities),
                async (updated, existing) => {
                    if (updated.Quantity != existing.Quantity)
                    {
                        await _monitoringScheduleQAQCSampleTypeRepository.RemoveAsync(monitoringSchedule.Id, updated.Id, userPrincipalities).ConfigureAwait(false);
                        await _monitoringScheduleQAQCSampleTypeRepository.AddAsync(monitoringSchedule.Id, updated.Id, updated.Quantity, userPrincipalities).ConfigureAwait(false);
                    }
                },
                replicate => _monitoringScheduleQAQCSampleTypeRepository.RemoveAsync(monitoringSchedule.Id, replicate.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Own contacts only, keyed by contact id. A contact present on both sides causes no write.
        /// </summary>
        private async Task UpdateContactsAsync(MonitoringSchedule updatedMonitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingContacts = await _monitoringScheduleContactRepository.GetForAsync(updatedMonitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(
                item => item.Id,
                existingContacts.Where(x => !x.IsInherited),
                updatedMonitoringSchedule.Contacts.Where(x => !x.IsInherited),
                item => _monitoringScheduleContactRepository.AddAsync(updatedMonitoringSchedule.Id, item.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                item => _monitoringScheduleContactRepository.RemoveAsync(updatedMonitoringSchedule.Id, item.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Own sample point groups only, keyed by group id, no-op on match.
        /// </summary>
        private async Task UpdateSamplePointGroupsAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingSamplePointGroups = await _monitoringScheduleSamplePointGroupRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<InheritedItem, int>(
                group => group.Id,
                existingSamplePointGroups.Where(x => !x.IsInherited),
                monitoringSchedule.SamplePointGroups.Where(x => !x.IsInherited),
                group => _monitoringScheduleSamplePointGroupRepository.AddAsync(monitoringSchedule.Id, group.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                group => _monitoringScheduleSamplePointGroupRepository.RemoveAsync(monitoringSchedule.Id, group.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes every stored sample point link for the schedule and then writes every entry in
        /// the list, with no IsInherited filter. Status, sample type and ordering are therefore
        /// always written fresh.
        /// </summary>
        private async Task UpdateSamplePointsAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            await _monitoringScheduleSamplePointRepository.RemoveAllAsync(monitoringSchedule.Id, userPrincipalities).ConfigureAwait(false);

            foreach (SamplePointInheritedItem sp in monitoringSchedule.SamplePoints)
            {
                await _monitoringScheduleSamplePointRepository.AddAsync(monitoringSchedule.Id, sp.Id, sp.Status, sp.SampleTypeId, sp.Ordering, userPrincipalities).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Unlike the other reconciliations, both lists are passed unfiltered and each callback
        /// checks IsInherited itself, so a template that changes between inherited and own can be
        /// handled as an update. The second argument to GetForAsync is passed as true here, while
        /// GetAsync calls it with the id alone.
        /// </summary>
        private async Task UpdateSampleTemplatesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<OrderedInheritedItem> existingSampleTemplates = await _monitoringScheduleSampleTemplateRepository.GetForAsync(monitoringSchedule.Id, true).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<OrderedInheritedItem, int>(
                template => template.Id,
                existingSampleTemplates,
                monitoringSchedule.SampleTemplates,
                async (template) => {
                    // New templates are inserted only if they are the schedule's own. An inherited
                    // template added to the list is not written.
                    if (!template.IsInherited)
                    {
                        await _monitoringScheduleSampleTemplateRepository.AddAsync(monitoringSchedule.Id, template.Id, template.Ordering, userPrincipalities).ConfigureAwait(false);
                    }
                },
                async (updated, existing) => {
                    // An ordering change takes priority. The stored own row, if any, is removed
                    // and a row with the new ordering is added. This holds even when the updated
                    // item is flagged inherited. For example, an inherited template moved from
                    // position 2 to 5 gets an own row at 5.
                    if (updated.Ordering != existing.Ordering)
                    {
                        if (!existing.IsInherited)
                        {
                            await _monitoringScheduleSampleTemplateRepository.RemoveAsync(monitoringSchedule.Id, updated.Id, userPrincipalities).ConfigureAwait(false);
                        }
                        await _monitoringScheduleSampleTemplateRepository.AddAsync(monitoringSchedule.Id, updated.Id, updated.Ordering, userPrincipalities).ConfigureAwait(false);
                    }
                    else if (updated.IsInherited != existing.IsInherited)
                    {
                        if (!existing.IsInherited)
                        {
                            await _monitoringScheduleSampleTemplateRepository.RemoveAsync(monitoringSchedule.Id, existing.Id, userPrincipalities).ConfigureAwait(false);
                        }
                        if (!updated.IsInherited)
                        {
                            await _monitoringScheduleSampleTemplateRepository.AddAsync(monitoringSchedule.Id, updated.Id, updated.Ordering, userPrincipalities).ConfigureAwait(false);
                        }
                    }
                },
                async (template) => {
                    // Removed templates are deleted only if they were own rows. Inherited ones
                    // have no row for this id to delete.
                    if (!template.IsInherited)
                    {
                        await _monitoringScheduleSampleTemplateRepository.RemoveAsync(monitoringSchedule.Id, template.Id, userPrincipalities).ConfigureAwait(false);
                    }
                }
            ).ConfigureAwait(false);

        }

        /// <summary>
        /// Own sample types only, keyed by id, no-op on match.
        /// </summary>
        private async Task UpdateSampleTypesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingSampleTypes = await _monitoringScheduleSampleTypeRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<InheritedItem, int>(
                sampleType => sampleType.Id,
                existingSampleTypes.Where(x => !x.IsInherited),
                monitoringSchedule.SampleTypes.Where(x => !x.IsInherited),
                sampleType => _monitoringScheduleSampleTypeRepository.AddAsync(monitoringSchedule.Id, sampleType.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                sampleType => _monitoringScheduleSampleTypeRepository.RemoveAsync(monitoringSchedule.Id, sampleType.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Own sites only, keyed by site id. Inherited sites are left alone on both sides.
        /// </summary>
        private async Task UpdateSitesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingSites = await _monitoringScheduleSiteRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync<InheritedItem, int>(
                site => site.Id,
                existingSites.Where(x => !x.IsInherited),
                monitoringSchedule.Sites.Where(x => !x.IsInherited),
                site => _monitoringScheduleSiteRepository.AddAsync(monitoringSchedule.Id, site.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                site => _monitoringScheduleSiteRepository.RemoveAsync(monitoringSchedule.Id, site.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        private async Task UpdateVariablesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingVariables = await _monitoringScheduleVariableRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(
                variable => variable.Id,
                existingVariables.Where(x => !x.IsInherited),
                monitoringSchedule.Variables.Where(x => !x.IsInherited),
                variable => _monitoringScheduleVariableRepository.AddAsync(monitoringSchedule.Id, variable.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                variable => _monitoringScheduleVariableRepository.RemoveAsync(monitoringSchedule.Id, variable.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        private async Task UpdateVariableSuitesAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            IEnumerable<InheritedItem> existingVariableSuites = await _monitoringScheduleVariableSuiteRepository.GetForAsync(monitoringSchedule.Id).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(
                suite => suite.Id,
                existingVariableSuites.Where(x => !x.IsInherited),
                monitoringSchedule.VariableSuites.Where(x => !x.IsInherited),
                suite => _monitoringScheduleVariableSuiteRepository.AddAsync(monitoringSchedule.Id, suite.Id, userPrincipalities),
                (updated, existing) => Task.CompletedTask,
                suite => _monitoringScheduleVariableSuiteRepository.RemoveAsync(monitoringSchedule.Id, suite.Id, userPrincipalities)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads the schedule placeholder list once and rewrites all ten subject and message fields
        /// from stored form to display form. Only GetAsync calls this, after the row is read.
        /// </summary>
        private async Task ConvertEmailPlaceholderIdsToKeysAsync(MonitoringSchedule monitoringSchedule)
        {
            List<EmailPlaceholder> emailPlaceholders = (await _emailPlaceholderManager.GetPlaceholdersAsync(ObjectType.MonitoringSchedule).ConfigureAwait(false)).ToList();
            monitoringSchedule.MissingResultsSubject = ReplaceIdsWithKeys(monitoringSchedule.MissingResultsSubject, emailPlaceholders);
            monitoringSchedule.MissingResultsMessage = ReplaceIdsWithKeys(monitoringSchedule.MissingResultsMessage, emailPlaceholders);
            monitoringSchedule.MissingSampleSubject = ReplaceIdsWithKeys(monitoringSchedule.MissingSampleSubject, emailPlaceholders);
            monitoringSchedule.MissingSampleMessage = ReplaceIdsWithKeys(monitoringSchedule.MissingSampleMessage, emailPlaceholders);
            monitoringSchedule.ReminderSubject = ReplaceIdsWithKeys(monitoringSchedule.ReminderSubject, emailPlaceholders);
            monitoringSchedule.ReminderMessage = ReplaceIdsWithKeys(monitoringSchedule.ReminderMessage, emailPlaceholders);
            monitoringSchedule.SendSamplingCompleteSubject = ReplaceIdsWithKeys(monitoringSchedule.SendSamplingCompleteSubject, emailPlaceholders);
            monitoringSchedule.SendSamplingCompleteMessage = ReplaceIdsWithKeys(monitoringSchedule.SendSamplingCompleteMessage, emailPlaceholders);
            monitoringSchedule.StatusReportSubject = ReplaceIdsWithKeys(monitoringSchedule.StatusReportSubject, emailPlaceholders);
            monitoringSchedule.StatusReportMessage = ReplaceIdsWithKeys(monitoringSchedule.StatusReportMessage, emailPlaceholders);
        }

        /// <summary>
        /// The reverse of the method above, converting display keys to bracketed ids in the same
        /// ten fields. AddAsync and UpdateAsync call it before anything is stored.
        /// </summary>
        private async Task ConvertEmailPlaceholderKeysToIdsAsync(MonitoringSchedule monitoringSchedule)
        {
            List<EmailPlaceholder> emailPlaceholders = (await _emailPlaceholderManager.GetPlaceholdersAsync(ObjectType.MonitoringSchedule).ConfigureAwait(false)).ToList();
            monitoringSchedule.MissingResultsSubject = ReplaceKeysWithIds(monitoringSchedule.MissingResultsSubject, emailPlaceholders);
            monitoringSchedule.MissingResultsMessage = ReplaceKeysWithIds(monitoringSchedule.MissingResultsMessage, emailPlaceholders);
            monitoringSchedule.MissingSampleSubject = ReplaceKeysWithIds(monitoringSchedule.MissingSampleSubject, emailPlaceholders);
            monitoringSchedule.MissingSampleMessage = ReplaceKeysWithIds(monitoringSchedule.MissingSampleMessage, emailPlaceholders);
            monitoringSchedule.ReminderSubject = ReplaceKeysWithIds(monitoringSchedule.ReminderSubject, emailPlaceholders);
            monitoringSchedule.ReminderMessage = ReplaceKeysWithIds(monitoringSchedule.ReminderMessage, emailPlaceholders);
            monitoringSchedule.SendSamplingCompleteSubject = ReplaceKeysWithIds(monitoringSchedule.SendSamplingCompleteSubject, emailPlaceholders);
            monitoringSchedule.SendSamplingCompleteMessage = ReplaceKeysWithIds(monitoringSchedule.SendSamplingCompleteMessage, emailPlaceholders);
            monitoringSchedule.StatusReportSubject = ReplaceKeysWithIds(monitoringSchedule.StatusReportSubject, emailPlaceholders);
            monitoringSchedule.StatusReportMessage = ReplaceKeysWithIds(monitoringSchedule.StatusReportMessage, emailPlaceholders);
        }

        /// <summary>
        /// A null field is returned as null. Otherwise each placeholder's "[Id]" token is replaced
        /// by its Key in list order. For example, Id 3 with Key DUE turns "[3] today" into "DUE
        /// today". Ids with no matching placeholder stay bracketed.
        /// </summary>
        private string ReplaceIdsWithKeys(string input, IEnumerable<EmailPlaceholder> emailPlaceholders)
        {
            if (input != null)
            {
                foreach (EmailPlaceholder emailPlaceholder in emailPlaceholders)
                {
                    input = input.Replace($"[{emailPlaceholder.Id}]", emailPlaceholder.Key);
                }
            }
            return input;
        }

        /// <summary>
        /// A null field is returned as null. Otherwise every occurrence of each Key is replaced
        /// with "[Id]", using ordinal, case-sensitive matching in list order. If one key is
        /// contained in another, whichever comes first in the list is replaced first.
        /// </summary>
        private string ReplaceKeysWithIds(string input, IEnumerable<EmailPlaceholder> emailPlaceholders)
        {
            if (input != null)
            {
                foreach (EmailPlaceholder emailPlaceholder in emailPlaceholders)
                {
                    input = input.Replace(emailPlaceholder.Key, $"[{emailPlaceholder.Id}]");
                }
            }
            return input;
        }

        #endregion
    }
}
