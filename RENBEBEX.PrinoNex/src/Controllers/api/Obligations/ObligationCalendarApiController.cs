/*
 * Serves calendar data for one obligation: each POST action takes a date range in the body, loads
 * records from a repository or manager, maps them with AutoMapper into calendar events, and builds
 * the calendar resources (the rows) the events sit on. Every response is an EventResponse whose
 * resources pass through the resource-type service with a label and an object type. The class
 * attributes check the role, the calendar feature and access to the obligation in the route before
 * any action runs. The monitoring-schedule and scheduled-task actions filter by the caller's
 * principalities. When a request covers a year, the threshold and batch actions switch to
 * aggregated queries.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Calendars;
using RENBEBEX.PrinoNex.Interfaces.Services.Calendars;
using RENBEBEX.PrinoNex.Models.Requests.Calendars;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations;

/// <summary>
/// The obligationId that ObjectAuthorize checks comes from this route, and actions that take an
/// obligationId parameter are bound to that same route value.
/// </summary>
[ApiController]
[Route("api/{databaseId:int}/obligations/{obligationId:int}/calendar")]
[RoleAuthorize(Role.NormalUser)]
[FeatureAuthorize(FeatureCode.Calendar)]
[ObjectAuthorize(ObjectType.Obligation, "obligationId")]
public class ObligationCalendarApiController : ControllerBase
{
    private readonly IObligationCalendarActionPlanManager _obligationCalendarActionPlanManager;
    private readonly IMapper _mapper;
    private readonly ISetCalendarResourceTypeService _setCalendarResourceTypeService;
    private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
    private readonly IVisitRecordRepository _visitRepository;
    private readonly ICompletenessCheckerRepository _completenessCheckerRepository;
    private readonly ICompletenessSummaryRepository _completenessSummaryRepository;
    private readonly IBatchCalendarRepository _batchCalendarRepository;
    private readonly ITranslationService _translationService;
    private readonly IDataRepository _dataRepository;
    private readonly ITaskRecordRepository _taskRecordRepository;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IAutoImporterRepository _autoImportRepository;

    public ObligationCalendarApiController(
        IObligationCalendarActionPlanManager obligationCalendarActionPlanManager,
        IMapper mapper,
        ISetCalendarResourceTypeService setCalendarResourceTypeService,
        IMonitoringScheduleRepository monitoringScheduleRepository,
        IVisitRecordRepository visitRepository,
        ICompletenessCheckerRepository completenessCheckerRepository,
        ICompletenessSummaryRepository completenessSummaryRepository,
        IBatchCalendarRepository batchCalendarRepository,
        ITranslationService translationService,
        IDataRepository dataRepository,
        ITaskRecordRepository taskRecordRepository,
        IUserPrincipalityFactory userPrincipalityFactory,
        IAutoImporterRepository autoImportRepository)
    {
        _obligationCalendarActionPlanManager = obligationCalendarActionPlanManager;
        _mapper = mapper;
        _setCalendarResourceTypeService = setCalendarResourceTypeService;
        _monitoringScheduleRepository = monitoringScheduleRepository;
        _visitRepository = visitRepository;
        _completenessCheckerRepository = completenessCheckerRepository;
        _completenessSummaryRepository = completenessSummaryRepository;
        _batchCalendarRepository = batchCalendarRepository;
        _translationService = translationService;
        _dataRepository = dataRepository;
        _taskRecordRepository = taskRecordRepository;
        _userPrincipalityFactory = userPrincipalityFactory;
        _autoImportRepository = autoImportRepository;
    }

    /// <summary>
    /// Resources are only the schedules that have at least one visit in the range. Example: the
    /// obligation has schedules 1 and 2, and visits exist for schedules 2 and 7; the events are the
    /// visit for 2 and the only resource is schedule 2.
    /// </summary>
    [HttpPost]
    [Route("monitoringschedules")]
    public async Task<IActionResult> MonitoringSchedulesAsync(int obligationId, [FromBody] DateRangeRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        
        var monitoringSchedules = await _monitoringScheduleRepository.GetAllByObligationIdAsync(obligationId, userPrincipalities).ConfigureAwait(false);
        
        // Visits in the range are fetched for everything the principalities allow, then narrowed
        // in memory to this obligation's schedules. The nested Any costs schedules × visits
        // comparisons. ToList makes sure the filter runs once, because events is scanned again
        // below.
        var events = (await _visitRepository.GetAllAsync(request.From, request.To, userPrincipalities).ConfigureAwait(false)).Where(x => monitoringSchedules.Any(y => y.Id == x.MonitoringScheduleId)).ToList();
        var calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(monitoringSchedules.Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)).ToList());
        EventResponse response = new()
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(events),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(calendarResources, "MonitoringSchedule", ObjectType.MonitoringSchedule)
        };

        return Ok(response);
    }

    [HttpPost]
    [Route("completenesscheckers")]
    public async Task<IActionResult> CompletenessCheckersAsync(int obligationId, [FromBody] DateRangeRequest request)
    {
        // Checkers and summaries are loaded for the obligation with no principality filter.
        var checkers = await _completenessCheckerRepository.GetByObligationAsync(obligationId).ConfigureAwait(false);

        var events = (await _completenessSummaryRepository.GetCompletenessSummariesByObligationAsync(obligationId, request.From, request.To).ConfigureAwait(false)).ToList();
        // A checker becomes a resource only when some summary's MonitoringScheduleId equals the
        // checker's Id. Checkers that match no summary in the range get no row.
        var calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(checkers.Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)).ToList());

        return Ok(new EventResponse()
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(events),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(calendarResources, nameof(ObjectType.CompletenessChecker), ObjectType.CompletenessChecker)
        });
    }
    
    /// <summary>
    /// Tasks become events and plans become resources, both fetched from the manager for the same
    /// range. The controller does not match one against the other, so the manager decides which
    /// plans appear.
    /// </summary>
    [HttpPost]
    [Route("actionplans")]
    public async Task<IActionResult> ActionPlansAsync(int obligationId, [FromBody] DateRangeRequest request)
    {
        var actionPlansEvents = await _obligationCalendarActionPlanManager.GetTasksAsync(obligationId, request.From, request.To)
            .ConfigureAwait(false);
        var actionPlans = await _obligationCalendarActionPlanManager.GetPlansAsync(obligationId, request.From, request.To).ConfigureAwait(false);
        var calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(actionPlans);

        EventResponse response = new()
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(actionPlansEvents),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(calendarResources, "ActionPlan", ObjectType.ActionPlan)
        };

        return Ok(response);
    }

    [HttpPost]
    [Route("scheduledtasks")]
    public async Task<IActionResult> ScheduledTasksAsync(int obligationId, [FromBody] ScheduledTaskDateRangeRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        // A single flag drives both the repository query and the mapping, so the date used for
        // filtering is also the date each event is placed on.
        bool useDueDate = request.DateFilterOption == TaskRecordDateFilterOption.Due;
        var taskEvents = await _taskRecordRepository.ForObligationCalendarAsync(
            request.TrackedTasksOnly,
            request.AssignedContact,
            obligationId, request.From, request.To,
                 useDueDate, userPrincipalities)
            .ConfigureAwait(false);

        // The query result is materialized once because it is read twice, once for resources and
        // once for events.
        var scheduledTaskEvents = taskEvents.ToList();
        // DistinctBy keeps the first record for each ScheduledTaskId, so the resource row takes
        // its values from that record. Example: records for tasks 5, 5 and 9 give two resources,
        // built from the first task-5 record and the task-9 record.
        var scheduledTaskResource = _mapper.Map<IEnumerable<CalendarResource>>(scheduledTaskEvents.DistinctBy(x => x.ScheduledTaskId).ToList());

        EventResponse response = new()
        {
            Events = _mapper.Map<IEnumerable<TaskRecordCalendarEvent>>(scheduledTaskEvents, opt => opt.Items["UseDueDate"] = useDueDate),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(scheduledTaskResource, nameof(ObjectType.ScheduledTask), ObjectType.ScheduledTask)
        };

        return Ok(response);
    }
    
   [HttpPost]
   [Route("thresholdbreaches")]
    public async Task<IActionResult> ThresholdBreachesAsync(int obligationId, [FromBody] ThresholdBreachDateRangeRequest request)
    {
        IEnumerable<CalendarEvent> events;
        IEnumerable<CalendarResource> calendarResources;
        
        // A year-long range uses aggregated breach data to keep the event count small, and shorter
        // ranges get one row per breach. Both branches end with the same mapping, so AutoMapper
        // needs maps for both element types.
        if (request.IsYearDateRange)
        {
            var breachData = (await _dataRepository
                .GetAggregatedBreachedDataForObligationAsync(obligationId, request.From, request.To, request.Importances)
                .ConfigureAwait(false)).ToList();

            events = _mapper.Map<IEnumerable<CalendarEvent>>(breachData);

            // Each resource is one threshold, taken from the first breach row for that
            // ThresholdId.
            calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(
                breachData.DistinctBy(x => x.ThresholdId).ToList()
            );
        }
        else
        {
            var breachData = (await _dataRepository
                .GetBreachedDataForObligationAsync(obligationId, request.From, request.To, request.Importances)
                .ConfigureAwait(false)).ToList();

            events = _mapper.Map<IEnumerable<CalendarEvent>>(breachData);

            calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(
                breachData.DistinctBy(x => x.ThresholdId).ToList()
            );
        }

        EventResponse response = new()
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(calendarResources, "Breaches", ObjectType.ThresholdBreach)
        };

        return Ok(response);
    }
   
   /// <summary>
   /// The query uses only the dates; the obligation in the route is checked by the class attributes
   /// but is not passed to any batch repository call.
   /// </summary>
   [HttpPost]
   [Route("sampleddates")]
   public async Task<IActionResult> SampledDatesAsync([FromBody] DateRangeRequest request)
   {
       IEnumerable<CalendarEvent> events;
       
       if (request.IsYearDateRange)
       {
           // Year ranges get batches aggregated by sample date, each wrapped with ObjectType.Batch
           // so the mapper can tag the event.
           IEnumerable<BatchAggregated> batches = await _batchCalendarRepository.GetBatchesAggregatedBySampleDateAsync(request.From, request.To)
               .ConfigureAwait(false);

           List<BatchCalendar<BatchAggregated>> events1 = batches.Select(x => new BatchCalendar<BatchAggregated>
           {
               Batch = x,
               ObjectType = ObjectType.Batch
           }).ToList();

           events = _mapper.Map<IEnumerable<CalendarEvent>>(events1);
       }
       else
       {
           var batches = await _batchCalendarRepository.GetBatchesBySampleDateAsync(request.From, request.To)
               .ConfigureAwait(false);

           // The translation is looked up once, outside the per-batch lambda.
           string records = _translationService.GetTranslation("Records");
           
           List<BatchCalendar<BatchSampleCalendar>> events1 = batches.Select(x =>
           {
               // The record count is appended to the batch's own Name. Example: name "Lab A", 12
               // records and a translation of "Records" give "Lab A (12 Records)". ToList runs the
               // lambda once per batch, so each name is changed once before mapping.
               x.Name = $"{x.Name} ({x.NumberOfImportedRecords} {records})";
               
               {
                   return new BatchCalendar<BatchSampleCalendar>
                   {
                       Batch = x,
                       ObjectType = ObjectType.Batch
                   };
               }
           }).ToList();

           events = _mapper.Map<IEnumerable<CalendarEvent>>(events1);
       }
       
       // Resources come from their own importer query for the range, whichever branch built the
       // events.
       var autoImporters = await _batchCalendarRepository.GetBatchImportersAsync(request.From, request.To).ConfigureAwait(false);
       var calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(autoImporters);

       EventResponse response = new()
       {
           Events = events,
           Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(calendarResources, "DataImporter", ObjectType.Batch)
       };

       return Ok(response);
   }
   
   /// <summary>
   /// Here resources are derived from the fetched batches themselves rather than from a separate
   /// query, and events are tagged ObjectType.AutoImport.
   /// </summary>
   [HttpPost]
   [Route("importeddates")]
   public async Task<IActionResult> ImportedDatesAsync([FromBody] DateRangeRequest request)
   {
       IEnumerable<CalendarEvent> events;
       IEnumerable<CalendarResource> calendarResources;

       if (request.IsYearDateRange)
       {
           var batches = await _batchCalendarRepository.GetBatchesAggregatedByImportDateAsync(request.From, request.To).ConfigureAwait(false);

           List<BatchCalendar<BatchAggregated>> events1 = batches.Select(x => new BatchCalendar<BatchAggregated>
           {
               Batch = x,
               ObjectType = ObjectType.AutoImport
           }).ToList();

           events = _mapper.Map<IEnumerable<CalendarEvent>>(events1);

         
           // There is one resource per AutoImportId, named from the first batch seen for that
           // importer.
           var autoImporters = batches.DistinctBy(x => x.AutoImportId).Select(x => new BatchImporter()
           {
               Id = x.AutoImportId,
               Name = x.AutoImportName
           }).ToList();

           calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(autoImporters);
       }
       else
       {
           var batches = await _batchCalendarRepository.GetBatchesByImportDateAsync(request.From, request.To).ConfigureAwait(false);

           List<BatchCalendar<BatchCalendar>> events1 = batches.Select(x => new BatchCalendar<BatchCalendar>
           {
               Batch = x,
               ObjectType = ObjectType.AutoImport
           }).ToList();

           events = _mapper.Map<IEnumerable<CalendarEvent>>(events1);

           // AutoImportId is nullable in this branch, and null is folded to 0. All batches without
           // an importer therefore share one resource with Id 0, named from the first such batch.
           // Example: batches with importer ids 3, null, 3, null give two resources, Id 3 and Id
           // 0.
           var autoImporters = events1.DistinctBy(x => x.Batch.AutoImportId ?? 0).Select(x => new BatchImporter()
           {
               Id = x.Batch.AutoImportId ?? 0,
               Name = x.Batch.AutoImportName
           }).ToList();
           
           calendarResources = _mapper.Map<IEnumerable<CalendarResource>>(autoImporters);
       }

       EventResponse response = new()
       {
           Events = events,
           Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(calendarResources, "DataImporter", ObjectType.AutoImport)
       };

       return Ok(response);
   }
}
