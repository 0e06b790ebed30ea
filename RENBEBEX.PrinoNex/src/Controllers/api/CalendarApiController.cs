/*
 * Supplies calendar data: every POST action takes a date range, loads event records and the
 * objects they belong to, and maps both with AutoMapper into CalendarEvent and CalendarResource
 * lists returned as an EventResponse. Resources always pass through the resource-type service with
 * a display name and an ObjectType, so each resource list is tagged with its kind. Some actions
 * keep only resources that own at least one event in the range. The breach, sampled-date and
 * imported-date actions switch to aggregated queries when the request spans a year. Apart from the
 * injected dependencies, nothing is shared between calls.
 */
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Response.Calendar;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Interfaces.Managers.ControlPanelCalendar;
using RENBEBEX.PrinoNex.Models.Api.Request.Calendar;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Settings;
using RENBEBEX.BOL.Interfaces.Repositories.SiteSettings;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.PrinoNex.Domain.Calendar;
using RENBEBEX.BOL.Domain.Enums.Data;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Domain.Batches.Filters;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Workflows;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// The databaseId segment must parse as an int for a route to match. No action takes it as a
    /// parameter. The class attributes gate every action on Role.Basic and the control-panel home
    /// feature code.
    /// </summary>
    [Route("api/{databaseId:int}/calendar")]
    [RoleAuthorize(role: Role.Basic)]
    [FeatureAuthorize(featureCode: new[] { FeatureCode.SbAppControlPanel_Home })]
    [ApiController]
    public class CalendarApiController : ControllerBase
    {
        // All fields are set once in the constructor and only read afterwards, so every request
        // works from fresh repository results.
        private readonly IControlPanelCalendarActionPlanManager _calendarActionPlanManager;
        private readonly IMapper _mapper;
        private readonly ISetCalendarResourceTypeService _setCalendarResourceTypeService;
        private readonly ICompletenessSummaryRepository _completenessSummaryRepository;
        private readonly ICompletenessCheckerRepository _completenessCheckerRepository;
        private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
        private readonly IVisitRecordRepository _visitRepository;
        private readonly IBatchCalendarRepository _batchCalendarRepository;
        private readonly IDataRepository _dataRepository;
        private readonly ITranslationService _translationService;
        private readonly ITaskRecordRepository _taskRecordRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IAutoImportRepository _autoImportRepository;

        public CalendarApiController(
                                IControlPanelCalendarActionPlanManager calendarActionPlanManager,
                                IMapper mapper,
                                ISetCalendarResourceTypeService setCalendarResourceTypeService,
                                ICompletenessSummaryRepository completenessSummaryRespository,
                                ICompletenessCheckerRepository completenessCheckerRepository,
                                IMonitoringScheduleRepository monitoringScheduleRepository,
                                IVisitRecordRepository visitRepository,
                                IBatchCalendarRepository batchCalendarRepository,
                                IDataRepository dataRepository,
                                ITranslationService translationService,
                                ITaskRecordRepository taskRecordRepository,
                                IUserPrincipalityFactory userPrincipalityFactory,
                                IAutoImportRepository autoImportRepository)
        {
            _calendarActionPlanManager = calendarActionPlanManager;
            _mapper = mapper;
            _setCalendarResourceTypeService = setCalendarResourceTypeService;
            _completenessSummaryRepository = completenessSummaryRespository;
            _completenessCheckerRepository = completenessCheckerRepository;
            _monitoringScheduleRepository = monitoringScheduleRepository;
            _visitRepository = visitRepository;
            _batchCalendarRepository = batchCalendarRepository;
            _dataRepository = dataRepository;
            _translationService = translationService;
            _taskRecordRepository = taskRecordRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _autoImportRepository = autoImportRepository;
        }




        [HttpPost]
        [Route("monitoringschedules")]
        public async Task<IActionResult> MonitoringSchedules([FromBody] DateRangeRequest request)
        {
            // The same principalities are passed to both the schedule and the visit query, so
            // resources and events are limited by the same set.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var monitoringSchedules = await _monitoringScheduleRepository.GetAllAsync(userPrincipalities).ConfigureAwait(false);
            
            var eventsMade = await _visitRepository.GetAllAsync(dateFrom: request.From, dateTo: request.To, userPrincipalities).ConfigureAwait(false);
            // The visits are materialized once, so the Any check below scans a list for each
            // schedule instead of re-running the query. If visits in the range reference only
            // schedules 3 and 5, schedule 7 is left out of the resources.
            var events = eventsMade.ToList();    
            //remove unused resources
            var resources = _mapper.Map<IEnumerable<CalendarResource>>(monitoringSchedules.Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)));
            
            // The events are mapped from the full visit result. The resource list passes the class
            // name as its display text and MonitoringSchedule as its object type.
            var response = new EventResponse()
            {
                Events = _mapper.Map<IEnumerable<CalendarEvent>>(eventsMade),
                Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(MonitoringSchedule), RENBEBEX.BOL.ObjectType.MonitoringSchedule)
            };

            return Ok(response);
        }

        [HttpPost]
        [Route("completenesscheckers")]
        public async Task<IActionResult> CompletenessCheckers([FromBody] DateRangeRequest request)
        {
            // Checkers are loaded without a date or principality filter. Only the summaries are
            // limited to the requested range.
            var completenessCheckrs = await _completenessCheckerRepository.GetAllAsync().ConfigureAwait(false);
            var eventsMade = await _completenessSummaryRepository.GetCompletenessSummariesAsync(request.From, request.To).ConfigureAwait(false);
            // A summary links to a checker when the summary's MonitoringScheduleId equals the
            // checker's Id. A checker becomes a resource only if some summary in the range carries
            // its Id in that field.
            var events = eventsMade.ToList();

            //remove unused resources
            var resources = _mapper.Map<IEnumerable<CalendarResource>>(completenessCheckrs.Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)));
            var response = new EventResponse()
            {
                Events = _mapper.Map<IEnumerable<CalendarEvent>>(eventsMade),
                Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(CompletenessChecker), RENBEBEX.BOL.ObjectType.CompletenessChecker)
            };

            return Ok(response);
        }

        [HttpPost]
        [Route("actionplans")]
        public async Task<IActionResult> ActionPlans([FromBody] DateRangeRequest request)
        {
            // The manager is called twice with the same range, once for tasks (the events) and
            // once for plans (the resources). Plans are not trimmed against the tasks here.
            var actionPlansEvents = await _calendarActionPlanManager.GetTasksAsync(request.From, request.To).ConfigureAwait(false);
            var actionPlans = await _calendarActionPlanManager.GetPlansAsync(request.From, request.To).ConfigureAwait(false);
            var resources = _mapper.Map<IEnumerable<CalendarResource>>(actionPlans);

            var response = new EventResponse
            {
                Events = _mapper.Map<IEnumerable<CalendarEvent>>(actionPlansEvents),
                Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(RENBEBEX.BOL.ObjectType.ActionPlan), RENBEBEX.BOL.ObjectType.ActionPlan)
            };

            return Ok(response);
        }

        [HttpPost]
        [Route("scheduledtasks")]
        public async Task<IActionResult> ScheduledTasks([FromBody] ScheduledTaskDateRangeRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The flag is true only for the DueDate option. Every other filter option makes the
            // repository and the mapping use the non-due-date path.
            bool useDueDate = request.DateFilterOption == TaskRecordDateFilterOption.DueDate;

            // The tracked-only flag, the assigned contact, the range, the date choice and the
            // principalities all go to a single query that returns task records.
            var taskRecordEvents  = await _taskRecordRepository.ForCalendarAsync(request.TrackedTasksOnly, request.AssignedContact, request.From, request.To, useDueDate, userPrincipalities).ConfigureAwait(false);
            var allTaskRecords = taskRecordEvents.ToList();           
            // DistinctBy keeps the first record for each ScheduledTaskId, giving one resource per
            // scheduled task. Records for tasks 4, 4 and 9 produce two resources: the first task-4
            // record and the task-9 record.
            var scheduledTasks = allTaskRecords.DistinctBy(x => x.ScheduledTaskId).ToList();
            var resources = _mapper.Map<IEnumerable<CalendarResource>>(scheduledTasks);                                 
            
            // The events map to TaskRecordCalendarEvent. The useDueDate value travels through
            // opt.Items under the key "UseDueDate", so the mapping can read it while it converts
            // each record.
            var response = new EventResponse
            {
                Events = _mapper.Map<IEnumerable<TaskRecordCalendarEvent>>(allTaskRecords, opt => opt.Items["UseDueDate"] = useDueDate),  
                Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(RENBEBEX.BOL.ObjectType.ScheduledTask), RENBEBEX.BOL.ObjectType.ScheduledTask)
            };

            return Ok(response);
        }

        [HttpPost]
        [Route("thresholdbreaches")]
        public async Task<IActionResult> ThresholdBreaches([FromBody] DateRangeRequest request)
        {
            IEnumerable<CalendarEvent> events;
            IEnumerable<CalendarResource> resources;
            // A year-wide request reads aggregated breach rows, and any other range reads
            // individual breaches. Both branches build resources and events the same way.
            if (request.IsYearDateRange)
            {
                var breaches  = await _dataRepository.GetAggregatedBreachedDataAsync(request.From, request.To).ConfigureAwait(false);
                // The breaches are listed and deduplicated by ThresholdId, so each threshold
                // appears once as a resource, however many breaches it has.
                resources = _mapper.Map<IEnumerable<CalendarResource>>(breaches.ToList().DistinctBy(x => x.ThresholdId).ToList());
                events = _mapper.Map<IEnumerable<CalendarEvent>>(breaches);
            }
            else
            {
                var breaches = await _dataRepository.GetBreachedDataAsync(request.From, request.To).ConfigureAwait(false);
                resources = _mapper.Map<IEnumerable<CalendarResource>>(breaches.ToList().DistinctBy(x => x.ThresholdId).ToList());
                events = _mapper.Map<IEnumerable<CalendarEvent>>(breaches);
            }

            var response = new EventResponse
            {
                Events = events,
                Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, "Breaches", RENBEBEX.BOL.ObjectType.Breach)
            };

            return Ok(response);
        }

        [HttpPost]
        [Route("sampleddates")]
        public async Task<IActionResult> SampledDates([FromBody] DateRangeRequest request)
        {
            IEnumerable<CalendarEvent> events;
            // For a year-wide range, aggregated batches are wrapped unchanged as DataImporter
            // events, and their names are left as they are.
            if (request.IsYearDateRange)
            { 
                var batches = await _batchCalendarRepository.GetBatchesAggregatedBySampleDateAsync(request.From, request.To).ConfigureAwait(false);
                var allEvents = batches.Select(x => new BatchCalendar<BatchAggregated>() { Batch = x, ObjectType = RENBEBEX.BOL.ObjectType.DataImporter }).ToList();
                events = _mapper.Map<IEnumerable<CalendarEvent>>(allEvents);
            }
            else
            {
                var batches = await _batchCalendarRepository.GetBatchesBySampleDateAsync(request.From, request.To).ConfigureAwait(false);
                // The translation is looked up once, outside the lambda, rather than once for each
                // batch.
                var records = _translationService.GetTranslation("Records");
                var allEvents = batches.Select(x =>
                {
                    // This line rewrites the batch's own Name. A batch "Lab A" with 120 records
                    // becomes "Lab A (120 …)", followed by the translated word. Select is lazy, so
                    // the ToList below is what runs this step, and it runs exactly once, before
                    // mapping.
                    x.Name = $"{x.Name} ({x.NumberOfImportedRecords} {records})";
                    return new BatchCalendar<BatchSampleCalendar>() { Batch = x, ObjectType = RENBEBEX.BOL.ObjectType.DataImporter };
                }).ToList();
                events = _mapper.Map<IEnumerable<CalendarEvent>>(allEvents);
            }

            // Importers are fetched for the range in both branches and are not trimmed against the
            // events.
            var importers = await _batchCalendarRepository.GetBatchImportersAsync(request.From, request.To).ConfigureAwait(false);
            var resources = _mapper.Map<IEnumerable<CalendarResource>>(importers); 

            var response = new EventResponse
            {
                Events = events,
                Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(RENBEBEX.BOL.ObjectType.DataImporter),RENBEBEX.BOL.ObjectType.DataImporter)
            };

            return Ok(response);
        }

        [HttpPost]
        [Route("importeddates")]
        public async Task<IActionResult> ImportedDates([FromBody] DateRangeRequest request)
        {
            IEnumerable<CalendarEvent> events;
            IEnumerable<CalendarResource> importers;
            if (request.IsYearDateRange)
            {
                // Aggregated import batches become events tagged DataImporterImportAction.
                // Resources are then built from the auto imports that these batches reference.
                var batches = await _batchCalendarRepository.GetBatchesAggregatedByImportDateAsync(request.From, request.To).ConfigureAwait(false);
                var allEvents = batches.Select(x => new BatchCalendar<BatchAggregated>() { Batch = x, ObjectType = RENBEBEX.BOL.ObjectType.DataImporterImportAction }).ToList();
                events = _mapper.Map<IEnumerable<CalendarEvent>>(allEvents);

                var autoImports = await _autoImportRepository.GetAllAsync().ConfigureAwait(false);
                // In this branch AutoImportId is read as a plain int. The distinct ids decide
                // which auto imports survive the filter.
                IEnumerable<int> importerIds = batches.DistinctBy(x => x.AutoImportId).Select(x => x.AutoImportId).ToList();
                //remove unused
                importers = _mapper.Map<IEnumerable<CalendarResource>>(autoImports.Where(x => importerIds.Contains(x.AutoImportID)).Select(x => new BatchImporter() { Id = x.AutoImportID, Name = x.Name }).ToList());
            }
            else
            {
                // For ranges shorter than a year, individual import batches are wrapped the same
                // way and tagged with the same object type.
                var batches = await _batchCalendarRepository.GetBatchesByImportDateAsync(request.From, request.To).ConfigureAwait(false);
                var allEvents = batches.Select(x => new BatchCalendar<BatchCalendar>() { Batch = x, ObjectType = RENBEBEX.BOL.ObjectType.DataImporterImportAction }).ToList();
                events = _mapper.Map<IEnumerable<CalendarEvent>>(allEvents);

                var autoImports = await _autoImportRepository.GetAllAsync().ConfigureAwait(false);
                // Here AutoImportId is nullable. A null id becomes 0 after DistinctBy. For batches
                // with ids null, 3 and 3, the list is [0, 3], so an auto import with ID 0 would
                // also be kept.
                IEnumerable<int> importerIds = allEvents.DistinctBy(x => x.Batch.AutoImportId).Select(x => x.Batch.AutoImportId.GetValueOrDefault()).ToList();

                //remove unused
                importers = _mapper.Map<IEnumerable<CalendarResource>>(autoImports.Where(x => importerIds.Contains(x.AutoImportID)).Select(x => new BatchImporter() { Id = x.AutoImportID, Name = x.Name }).ToList());
            }


            // The display name is DataImporter, but the object type is DataImporterImportAction,
            // matching the type given to the events in both branches.
            var response = new EventResponse
            {
                Events = events,
                Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(importers, nameof(RENBEBEX.BOL.ObjectType.DataImporter), RENBEBEX.BOL.ObjectType.DataImporterImportAction)
            };

            return Ok(response);
        }
    }
}
