/*
 * Serves calendar data for one selection over HTTP. Each endpoint loads events and the resources
 * they belong to for a requested date range, maps both to calendar models with AutoMapper, and
 * passes the resources through the resource-type service before returning them in an
 * EventResponse. Several endpoints switch on IsYearDateRange between aggregated repository queries
 * and per-item queries. In most endpoints the resource list is built from the events themselves,
 * either by keeping only owners that have events or by taking one row per distinct key. The
 * controller holds no state of its own between calls.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Calendars;
using RENBEBEX.PrinoNex.Interfaces.Services.Calendars;
using RENBEBEX.PrinoNex.Models.Requests.Calendars;
using RENBEBEX.PrinoNex.Models.Responses;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;


namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

/// <summary>
/// Each action inherits the databaseId and selectionId route tokens. ObjectAuthorize is given the
/// literal "selectionId", so that string, the route token and each action's parameter name have to
/// change together.
/// </summary>
[Route("api/{databaseId}/selections/{selectionId}/calendar")]
[FeatureAuthorize(FeatureCode.ApiGateway)]
[ObjectAuthorize(ObjectType.Selection, "selectionId")]
[ApiController]
public class SelectionCalendarApiController : ControllerBase
{
    private readonly ISelectionCalendarActionPlanManager _actionPlanManager;
    private readonly IMapper _mapper;
    private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
    private readonly ICompletenessCheckerRepository _completenessCheckerRepository;
    private readonly IVisitRecordRepository _visitsRepository;
    private readonly IBatchCalendarRepository _batchCalendarRepository;
    private readonly ISetCalendarResourceTypeService _setCalendarResourceTypeService;
    private readonly ICompletenessSummaryRepository _completenessSummaryRespository;
    private readonly IDataRepository _dataRepository;
    private readonly ITranslationService _translationService;
    private readonly ITaskRecordRepository _taskRecordRepository;
    private readonly ISelectionRepository _selectionRepository;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IAutoImporterRepository _autoImportRepository;

    /// <summary>
    /// Dependencies come from the DI container and are stored unchanged; the actions read only from
    /// these services and their request arguments.
    /// </summary>
    public SelectionCalendarApiController(ISelectionCalendarActionPlanManager actionPlanManager,
        IMapper mapper,
        IMonitoringScheduleRepository monitoringScheduleRepository,
        IVisitRecordRepository visitsRepository,
        ICompletenessCheckerRepository completenessCheckerRepository,
        IBatchCalendarRepository batchCalendarRepository,
        ISetCalendarResourceTypeService setCalendarResourceTypeService,
        ICompletenessSummaryRepository completenessSummaryRespository,
        IDataRepository dataRepository,
        ITranslationService translationService,
        ITaskRecordRepository taskRecordRepository,
        ISelectionRepository selectionRepository,
        IUserPrincipalityFactory userPrincipalityFactory,
        IAutoImporterRepository autoImportRepository)
    {
        _setCalendarResourceTypeService = setCalendarResourceTypeService;
        _completenessSummaryRespository = completenessSummaryRespository;
        _batchCalendarRepository = batchCalendarRepository;
        _completenessCheckerRepository = completenessCheckerRepository;
        _visitsRepository = visitsRepository;
        _monitoringScheduleRepository = monitoringScheduleRepository;
        _mapper = mapper;
        _actionPlanManager = actionPlanManager;
        _dataRepository = dataRepository;
        _translationService = translationService;
        _taskRecordRepository = taskRecordRepository;
        _selectionRepository = selectionRepository;
        _userPrincipalityFactory = userPrincipalityFactory;
        _autoImportRepository = autoImportRepository;
    }

    [HttpGet]
    [Route("daterange")]
    public async Task<IActionResult> DataDateRangeAsync(int selectionId)
    {
        // The selection's info supplies both candidate ranges, and the DateOption setting picks
        // between them.
        var selection = await _selectionRepository.GetInfoAsync(selectionId).ConfigureAwait(false);
        var response = new DateRangeResponse();
        // With AllDates the range is the span of data actually held, from FirstDataPoint to
        // LastDataPoint. Any other option returns the selection's configured SelectionStart and
        // SelectionEnd. For example, a selection limited to March still reports March even if its
        // data runs from January.
        if (selection.DateOption == BOL.Domain.Enums.Selections.DateOption.AllDates)
        {
            response.End = selection.LastDataPoint;
            response.Start = selection.FirstDataPoint;

        }
        else
        {
            response.Start = selection.SelectionStart;
            response.End = selection.SelectionEnd;
        }

        return Ok(response);
    }


    [Route("monitoringschedules")]
    [HttpPost]
    public async Task<IActionResult> MonitoringSchedulesAsync(int selectionId, [FromBody] DateRangeRequest request)
    {
        // The principalities scope the visits query only; the schedule list below is loaded for
        // the whole selection and narrowed afterwards by the visits.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var monitoringSchedules = await _monitoringScheduleRepository.GetAllBySelectionIdAsync(selectionId).ConfigureAwait(false);
        // Materialising the visits lets the nested Any below scan an in-memory list for every
        // schedule instead of enumerating the repository result again.
        var events = (await _visitsRepository.GetAllMonitoringScheduleVisitsBySelectionIdAsync(selectionId, request.From, request.To, userPrincipalities).ConfigureAwait(false)).ToList();
        // Only schedules with at least one visit in the range become resources. For example, with
        // schedules 1, 2 and 3 and visits for 1 and 3, two resources are returned. The check costs
        // schedules × visits comparisons.
        var resources = _mapper.Map<IEnumerable<CalendarResource>>(monitoringSchedules
            .Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)).ToList());

        // The nameof string and ObjectType tell the resource-type service how to label these
        // resources; every endpoint passes its own pair.
        var response = new EventResponse()
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(events),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(BOL.Domain.MonitoringSchedules.MonitoringSchedule), ObjectType.MonitoringSchedule)
        };

        return Ok(response);
    }

    [Route("completenesscheckers")]
    [HttpPost]
    public async Task<IActionResult> CompletenessCheckersAsync(int selectionId, [FromBody] DateRangeRequest request)
    {
        // Summaries are the events and checkers are the resources, both loaded for this selection.
        var checkers = await _completenessCheckerRepository.GetBySelectionAsync(selectionId).ConfigureAwait(false);
        var events = (await _completenessSummaryRespository.GetCompletenessSummariesBySelectionAsync(selectionId, request.From, request.To).ConfigureAwait(false)).ToList();
        // A checker is kept when some summary's MonitoringScheduleId equals the checker's Id, so
        // that field links a summary to its checker here.
        var resources = _mapper.Map<IEnumerable<CalendarResource>>(checkers
            .Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)).ToList());

        var response = new EventResponse()
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(events),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(BOL.Domain.MonitoringSchedules.CompletenessChecker), ObjectType.CompletenessChecker)
        };

        return Ok(response);
    }

    [Route("actionplans")]
    [HttpPost]
    public async Task<IActionResult> ActionPlansAsync(int selectionId, [FromBody] DateRangeRequest? request)
    {
        // Tasks become events and plans become resources; both queries use the same From and To
        // values. Plans are mapped as returned and are not narrowed by the task list.
        var actionPlansEvents = await _actionPlanManager.GetTasksBySelectionAsync(selectionId, request.From, request.To)
            .ConfigureAwait(false);
        var actionPlans = await _actionPlanManager.GetPlansBySelectionAsync(selectionId, request.From, request.To).ConfigureAwait(false);

        var resources = _mapper.Map<IEnumerable<CalendarResource>>(actionPlans);
        var response = new EventResponse()
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(actionPlansEvents),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(BOL.Domain.ActionCentre.ActionPlan), ObjectType.ActionPlan),
        };

        return Ok(response);
    }

    [Route("scheduledtasks")]
    public async Task<IActionResult> ScheduledTasksAsync(int selectionId, [FromBody] ScheduledTaskDateRangeRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        // Due selects filtering on the due date; any other option leaves useDueDate false. The
        // same flag goes to both the query and the event mapping, so the dates the records were
        // filtered on match the dates they are drawn on.
        var useDueDate = request.DateFilterOption == TaskRecordDateFilterOption.Due;
        var tasks = (await _taskRecordRepository.ForSelectionCalendarAsync(request.TrackedTasksOnly, request.AssignedContact, selectionId, request.From, request.To, useDueDate, userPrincipalities).ConfigureAwait(false)).ToList();

        // Resources get one row per scheduled task, while each task record stays an event. For
        // example, five records from two scheduled tasks give five events and two resources.
        // DistinctBy keeps the first record of each task.
        var distinctTasks = tasks.DistinctBy(x => x.ScheduledTaskId).ToList();

        var resources = _mapper.Map<IEnumerable<CalendarResource>>(distinctTasks);


        // The flag reaches the mapping as a per-call context item under the key "UseDueDate".
        var response = new EventResponse()
        {
            Events = _mapper.Map<IEnumerable<TaskRecordCalendarEvent>>(tasks, opt => opt.Items["UseDueDate"] = useDueDate),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, nameof(BOL.Domain.ScheduledTasks.ScheduledTask), ObjectType.ScheduledTask)
        };

        return Ok(response);
    }

    [Route("thresholdbreaches")]
    [HttpPost]
    public async Task<IActionResult> ThresholdBreachesAsync(int selectionId, [FromBody] DateRangeRequest? dateRange)
    {
        // A missing body stops the action before any repository call.
        if (dateRange == null) throw new ArgumentNullException(nameof(dateRange));

        IEnumerable<CalendarEvent> events;
        IEnumerable<CalendarResource> resources;

        // Year views use pre-aggregated breach rows to keep the payload small. Shorter ranges
        // return individual breaches.
        if (dateRange.IsYearDateRange)
        {
            var eventsAggregated = (await _dataRepository.GetAggregatedBreachedDataAsync(selectionId, dateRange.From, dateRange.To).ConfigureAwait(false)).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(eventsAggregated);
            // One resource per ThresholdId, so each threshold becomes a row and its breaches or
            // aggregates are its events.
            resources = _mapper.Map<IEnumerable<CalendarResource>>(eventsAggregated.DistinctBy(x => x.ThresholdId).ToList());
        }
        else
        {
            var breaches = (await _dataRepository.GetBreachedDataAsync(selectionId, dateRange.From, dateRange.To).ConfigureAwait(false)).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(breaches);
            resources = _mapper.Map<IEnumerable<CalendarResource>>(breaches.DistinctBy(x => x.ThresholdId).ToList());
        }



        var response = new EventResponse()
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, "Breaches", ObjectType.ThresholdBreach)
        };

        return Ok(response);
    }

    /// <summary>
    /// Works like ThresholdBreachesAsync, except that the request's Importances are passed to both
    /// repository queries so that only breaches of those importances are returned.
    /// </summary>
    [Route("thresholdbreaches/new")]
    [HttpPost]
    public async Task<IActionResult> GetThresholdBreachesAsync(int selectionId, [FromBody] ThresholdBreachDateRangeRequest? request)
    {
        // A missing body stops the action before any repository call.
        if (request == null) throw new ArgumentNullException(nameof(request));

        IEnumerable<CalendarEvent> events;
        IEnumerable<CalendarResource> resources;

        if (request.IsYearDateRange)
        {
            // Year views read aggregated rows already filtered by importance in the repository.
            var eventsAggregated =  (await _dataRepository.GetAggregatedBreachedDataFilteredAsync(selectionId, request.From, request.To, request.Importances).ConfigureAwait(false)).ToList();

            events = _mapper.Map<IEnumerable<CalendarEvent>>(eventsAggregated);
            resources = _mapper.Map<IEnumerable<CalendarResource>>(eventsAggregated.DistinctBy(x => x.ThresholdId).ToList());
           
        }
        else
        {
            //filter breaches by importance

            var breaches = (await _dataRepository.GetBreachedDataFilteredAsync(selectionId, request.From, request.To, request.Importances).ConfigureAwait(false)).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(breaches);
            // One resource per ThresholdId, matching the unfiltered endpoint, so the two views lay
            // out the same rows.
            resources = _mapper.Map<IEnumerable<CalendarResource>>(breaches.DistinctBy(x => x.ThresholdId).ToList());
        }


        var response = new EventResponse()
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, "Breaches", ObjectType.ThresholdBreach)
        };

        return Ok(response);
    }



    [Route("sampleddates")]
    [HttpPost]
    public async Task<IActionResult> SampledDatesAsync(int selectionId, [FromBody] DateRangeRequest request)
    {
        IEnumerable<CalendarEvent> events;
        // Year views map aggregated batch rows; shorter ranges map one event per batch, with a
        // record count in the name.
        if (request.IsYearDateRange)
        {
            var batchesAggregated = await _batchCalendarRepository.GetBatchesAggregatedBySelectionAndSampleDateAsync(selectionId, request.From, request.To).ConfigureAwait(false);
            // The batches are wrapped with ObjectType.Batch so that the mapping can tell
            // sampled events apart from imported ones, which share the BatchCalendar wrapper.
            var batchesCalendar = batchesAggregated.Select(x =>
                new BatchCalendar<BOL.Domain.Batches.BatchAggregated> { Batch = x, ObjectType = ObjectType.Batch }).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchesCalendar);
        }
        else
        {
            var batches = await _batchCalendarRepository.GetBatchesBySelectionAndSampleDateAsync(selectionId, request.From, request.To).ConfigureAwait(false);
            // The translation is fetched once, before the loop, and reused for every batch label.
            var records = _translationService.GetTranslation("Records");

            var batchesCalendar = batches.Select(x =>
            {
                // The batch object returned by the repository is changed in place. For example, a
                // batch named B1 with 120 imported records is shown as "B1 (120 <translated
                // word>)".
                x.Name = $"{x.Name} ({x.NumberOfImportedRecords} {records})";

                return new BatchCalendar<BOL.Domain.Batches.BatchSampleCalendar>
                {
                    Batch = x,
                    ObjectType = ObjectType.Batch
                };
            })
            .ToList();

            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchesCalendar);
        }
        // Resources come from a separate importer query over the same range. They are therefore
        // the same for both branches and are not derived from the events.
        var dataImporters = await _batchCalendarRepository.GetBatchImportersBySelectionAsync(selectionId, request.From, request.To).ConfigureAwait(false);
        var resources = _mapper.Map<IEnumerable<CalendarResource>>(dataImporters);
        var response = new EventResponse()
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, "DataImporter", ObjectType.Batch)
        };

        return Ok(response);
    }

    [Route("importeddates")]
    [HttpPost]
    public async Task<IActionResult> ImportedDatesAsync(int selectionId, [FromBody] DateRangeRequest request)
    {
        IEnumerable<CalendarEvent> events;
        IEnumerable<CalendarResource> resources;

        if (request.IsYearDateRange)
        {
            // Imported batches are wrapped with ObjectType.AutoImport, the value that separates
            // them from the sampled batches wrapped with ObjectType.Batch in SampledDatesAsync.
            var batchesAggregated = await _batchCalendarRepository.GetBatchesAggregatedBySelectionAndImportDateAsync(selectionId, request.From, request.To).ConfigureAwait(false);
            var batchesCalendar = batchesAggregated.Select(x =>
                new BatchCalendar<BOL.Domain.Batches.BatchAggregated> { Batch = x, ObjectType = ObjectType.AutoImport }).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchesCalendar);


            // Importer resources come from the aggregated rows, one per AutoImportId, with the id
            // and name copied from the first row for each importer.
            var dataImporters = batchesAggregated.DistinctBy(p => p.AutoImportId).Select(x => new BOL.Domain.Batches.BatchImporter
            {
                Id = x.AutoImportId,
                Name = x.AutoImportName
            }).ToList();
            resources = _mapper.Map<IEnumerable<CalendarResource>>(dataImporters);
        }
        else
        {
            // Per-batch rows for shorter ranges carry the importer id as a nullable field.
            var batches = await _batchCalendarRepository.GetBatchesBySelectionAndImportDateAsync(selectionId, request.From, request.To).ConfigureAwait(false);
            var batchesCalendar = batches.Select(x =>
                new BatchCalendar<BOL.Domain.Batches.BatchCalendar> { Batch = x, ObjectType = ObjectType.AutoImport }).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchesCalendar);

            // A null AutoImportId is replaced by the type's default both as the distinct key and
            // as the resource Id. All batches without an importer therefore fall into one
            // resource: with a default of 0, three such batches share the resource with Id 0.
            var dataImporters = batchesCalendar.DistinctBy(x => x.Batch.AutoImportId ?? default).Select(x => new BOL.Domain.Batches.BatchImporter
            {
                Id = x.Batch.AutoImportId ?? default,
                Name = x.Batch.AutoImportName
            }).ToList();
            resources = _mapper.Map<IEnumerable<CalendarResource>>(dataImporters);
        }

       
        // The label "DataImporter" matches SampledDatesAsync, but ObjectType.AutoImport here lets
        // the resource-type service tell imported resources from sampled ones.
        var response = new EventResponse()
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(resources, "DataImporter", ObjectType.AutoImport)
        };

        return Ok(response);
    }


}
