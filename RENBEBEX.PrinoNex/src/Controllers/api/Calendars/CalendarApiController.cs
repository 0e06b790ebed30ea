/*
 * Serves the control panel calendar. Each POST action takes a date range from the body and returns
 * an EventResponse that pairs calendar events with the resources, or rows, they sit on. Each
 * action loads records from a repository or manager and maps them with AutoMapper to CalendarEvent
 * and CalendarResource. It then passes the resources through the resource-type service with a
 * label and an ObjectType. Two actions pass the caller's principalities to their repository
 * queries, and several switch to aggregated queries when the request covers a year range.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.ControlPanelCalendar;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Calendars;
using RENBEBEX.PrinoNex.Interfaces.Services.Calendars;
using RENBEBEX.PrinoNex.Models.Requests.Calendars;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Calendars;

// Control Panel Calendar View
[Route("api/{databaseId:int}/calendar")]
[RoleAuthorize(Role.Administrator)]
[FeatureAuthorize(FeatureCode.ControlPanelCalendar)]
[ApiController]
public class CalendarApiController : ControllerBase
{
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
    /// <summary>
    /// Used only by the monitoring schedule and scheduled task actions, which pass the
    /// principalities it returns on to their repository queries.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IAutoImporterRepository _autoImportRepository;

    /// <summary>
    /// Stores the injected dependencies. No work happens here, so each action depends only on its
    /// request and these collaborators.
    /// </summary>
    public CalendarApiController(IControlPanelCalendarActionPlanManager calendarActionPlanManager, IMapper mapper,
        ISetCalendarResourceTypeService setCalendarResourceTypeService, ICompletenessSummaryRepository completenessSummaryRespository,
        ICompletenessCheckerRepository completenessCheckerRepository, IMonitoringScheduleRepository monitoringScheduleRepository,
        IVisitRecordRepository visitRepository, IBatchCalendarRepository batchCalendarRepository, IDataRepository dataRepository,
        ITranslationService translationService, ITaskRecordRepository taskRecordRepository, IUserPrincipalityFactory userPrincipalityFactory,
        IAutoImporterRepository autoImportRepository)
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

    /// <summary>
    /// Resources are limited to schedules that have at least one visit in the range. For example,
    /// if schedules 1, 2 and 3 exist and the visits reference 1 and 3, then only schedules 1 and 3
    /// become rows.
    /// </summary>
    [HttpPost, Route("monitoringschedules")]
    public async Task<IActionResult> MonitoringSchedulesAsync([FromBody] DateRangeRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        //find monitoring schedules thay have Visits in the visits result
        var monitoringSchedules = await _monitoringScheduleRepository.GetAllAsync(userPrincipalities).ConfigureAwait(false);
        var visits = await _visitRepository.GetAllAsync(request.From, request.To, userPrincipalities).ConfigureAwait(false);
        // Materialises the visits once, because the filter below runs Any over them for every
        // schedule.
        var events = visits.ToList();
        // Checks every schedule against every visit, so the cost grows with schedules times
        // visits.
        var data = _mapper.Map<IEnumerable<CalendarResource>>(monitoringSchedules.Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)));
        var response = new EventResponse
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(visits),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(data, "MonitoringSchedule", ObjectType.MonitoringSchedule)
        };
        return Ok(response);
    }

    /// <summary>
    /// Follows the same pattern as monitoring schedules, but the queries here receive no
    /// principalities. Resources are checkers whose Id matches the id carried by some summary in
    /// the range.
    /// </summary>
    [HttpPost, Route("completenesscheckers")]
    public async Task<IActionResult> CompletenessCheckersAsync([FromBody] DateRangeRequest request)
    {
        var checkers = await _completenessCheckerRepository.GetAllAsync().ConfigureAwait(false);
        var summaries = await _completenessSummaryRepository.GetCompletenessSummariesAsync(request.From, request.To).ConfigureAwait(false);
        var events = summaries.ToList();
        var data = _mapper.Map<IEnumerable<CalendarResource>>(checkers.Where(x => events.Any(y => y.MonitoringScheduleId == x.Id)));
        var response = new EventResponse
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(summaries),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(data, "CompletenessChecker", ObjectType.CompletenessChecker)
        };
        return Ok(response);
    }

    /// <summary>
    /// Both queries go through the manager with the same range. Events come from the tasks and
    /// resources from the plans, with no matching between them here, so the manager decides which
    /// plans appear.
    /// </summary>
    [HttpPost, Route("actionplans")]
    public async Task<IActionResult> ActionPlansAsync([FromBody] DateRangeRequest request)
    {
        var actionPlansEvents = await _calendarActionPlanManager.GetTasksAsync(request.From, request.To).ConfigureAwait(false);
        var actionPlans = await _calendarActionPlanManager.GetPlansAsync(request.From, request.To).ConfigureAwait(false);
        var data = _mapper.Map<IEnumerable<CalendarResource>>(actionPlans);
        var response = new EventResponse
        {
            Events = _mapper.Map<IEnumerable<CalendarEvent>>(actionPlansEvents),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(data, "ActionPlan", ObjectType.ActionPlan)
        };
        return Ok(response);
    }

    /// <summary>
    /// Choosing Due in DateFilterOption makes useDueDate true. The flag goes both to the repository
    /// query and into the mapping options as Items["UseDueDate"], so the events are built with the
    /// same date choice used to fetch them.
    /// </summary>
    [HttpPost, Route("scheduledtasks")]
    public async Task<IActionResult> ScheduledTasksAsync([FromBody] ScheduledTaskDateRangeRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var useDueDate = request.DateFilterOption == TaskRecordDateFilterOption.Due;
        var taskRecords = (await _taskRecordRepository.ForCalendarAsync(request.TrackedTasksOnly, request.AssignedContact, request.From, request.To,
            useDueDate, userPrincipalities).ConfigureAwait(false)).ToList();
        // DistinctBy keeps the first record for each ScheduledTaskId. Three runs of task 7
        // therefore give one resource row but still three events.
        var taskGroup = taskRecords.DistinctBy(x => x.ScheduledTaskId).ToList(); //distinct by scheduled task because we do not need to see same task twice
        var data = _mapper.Map<IEnumerable<CalendarResource>>(taskGroup);
        // Maps to TaskRecordCalendarEvent rather than CalendarEvent. The lambda places the flag in
        // the mapping context, where the profile can read it.
        var response = new EventResponse
        {
            Events = _mapper.Map<IEnumerable<TaskRecordCalendarEvent>>(taskRecords, opt => opt.Items["UseDueDate"] = useDueDate),
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(data, "ScheduledTask", ObjectType.ScheduledTask)
        };
        return Ok(response);
    }

    /// <summary>
    /// Importances from the request are passed to either query unchanged. Resources are one per
    /// ThresholdId, and the first breach found for each threshold supplies the row.
    /// </summary>
    [HttpPost("thresholdbreaches")]
    public async Task<IActionResult> ThresholdBreachesAsync([FromBody] ThresholdBreachDateRangeRequest request)
    {
        IEnumerable<CalendarEvent> events;
        IEnumerable<CalendarResource> data;

        // A year range uses the aggregated breach query. Both branches then reduce and map in the
        // same way, so only the data source differs.
        if (request.IsYearDateRange)
        {
            var dataBreaches = (await _dataRepository.GetAggregatedBreachedDataAsync(request.From, request.To, request.Importances).ConfigureAwait(false)).ToList();
            data = _mapper.Map<IEnumerable<CalendarResource>>(dataBreaches.DistinctBy(x => x.ThresholdId).ToList());
            events = _mapper.Map<IEnumerable<CalendarEvent>>(dataBreaches);
        }
        else
        {
            var dataBreaches = (await _dataRepository.GetBreachedDataAsync(request.From, request.To, request.Importances).ConfigureAwait(false)).ToList();
            data = _mapper.Map<IEnumerable<CalendarResource>>(dataBreaches.DistinctBy(x => x.ThresholdId).ToList());
            events = _mapper.Map<IEnumerable<CalendarEvent>>(dataBreaches);
        }

        var response = new EventResponse
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(data, "Breaches", ObjectType.ThresholdBreach)
        };
        return Ok(response);
    }

    /// <summary>
    /// Events come from either aggregated or per-batch sample-date queries. Resources always come
    /// from a separate importer query for the same range.
    /// </summary>
    [HttpPost, Route("sampleddates")]
    public async Task<IActionResult> SampledDatesAsync([FromBody] DateRangeRequest request)
    {
        IEnumerable<CalendarEvent> events;

        if (request.IsYearDateRange)
        {
            var batches = await _batchCalendarRepository.GetBatchesAggregatedBySampleDateAsync(request.From, request.To).ConfigureAwait(false);
            // Each batch is wrapped with ObjectType.Batch so the mapping to CalendarEvent receives
            // the object type alongside the batch.
            var batchCalendars = batches.Select(x => new BatchCalendar<BatchAggregated> { Batch = x, ObjectType = ObjectType.Batch }).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchCalendars);
        }
        else
        {
            var batches = await _batchCalendarRepository.GetBatchesBySampleDateAsync(request.From, request.To).ConfigureAwait(false);
            //Change name to include records imported
            var records = _translationService.GetTranslation("Records");
            // The lambda changes each batch's Name in place. ToList makes it run exactly once per
            // batch, so later enumeration by the mapper does not append the suffix again.
            var batchCalendars = batches.Select(x =>
            {
                // For example, "Batch A" with 12 imported records becomes "Batch A (12 X)", where
                // X is the translated word for Records.
                x.Name = $"{x.Name} ({x.NumberOfImportedRecords} {records})";
                return new BatchCalendar<BatchSampleCalendar> { Batch = x, ObjectType = ObjectType.Batch };
            }).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchCalendars);
        }

        // The resource rows are queried independently of the events, so they do not depend on
        // which branch ran above.
        var batchGroups = await _batchCalendarRepository.GetBatchImportersAsync(request.From, request.To).ConfigureAwait(false);
        var data = _mapper.Map<IEnumerable<CalendarResource>>(batchGroups);
        var response = new EventResponse
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(data, "DataImporter", ObjectType.Batch)
        };
        return Ok(response);
    }

    /// <summary>
    /// Unlike sampled dates, this action builds resources from the batches already loaded. It makes
    /// one row per AutoImportId and tags events and resources with ObjectType.AutoImport.
    /// </summary>
    [HttpPost, Route("importeddates")]
    public async Task<IActionResult> ImportedDatesAsync([FromBody] DateRangeRequest request)
    {
        IEnumerable<CalendarEvent> events; IEnumerable<CalendarResource> data;

        if (request.IsYearDateRange)
        {
            var batches = await _batchCalendarRepository.GetBatchesAggregatedByImportDateAsync(request.From, request.To).ConfigureAwait(false);
            var batchCalendars = batches.Select(x => new BatchCalendar<BatchAggregated> { Batch = x, ObjectType = ObjectType.AutoImport }).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchCalendars);
            // The first batch seen for each AutoImportId supplies the row's Id and name.
            var batchGroups = batches.DistinctBy(x => x.AutoImportId).Select(x => new BatchImporter { Id = x.AutoImportId, Name = x.AutoImportName }).ToList();
            data = _mapper.Map<IEnumerable<CalendarResource>>(batchGroups);
        }
        else
        {
            var batches = await _batchCalendarRepository.GetBatchesByImportDateAsync(request.From, request.To).ConfigureAwait(false);
            // Wraps the per-date batches the same way as the year branch, only with the
            // non-aggregated batch type.
            var batchCalendars = batches.Select(x => new BatchCalendar<BatchCalendar> { Batch = x, ObjectType = ObjectType.AutoImport }).ToList();
            events = _mapper.Map<IEnumerable<CalendarEvent>>(batchCalendars);
            // AutoImportId is nullable here. DistinctBy therefore groups all batches without an
            // importer together, and GetValueOrDefault gives that group Id 0, named after the
            // first such batch.
            var batchGroups = batchCalendars.DistinctBy(x => x.Batch.AutoImportId).Select(x => new BatchImporter { Id = x.Batch.AutoImportId.GetValueOrDefault(), Name = x.Batch.AutoImportName }).ToList();
            data = _mapper.Map<IEnumerable<CalendarResource>>(batchGroups);
        }

        // Uses the same "DataImporter" label as sampled dates but the AutoImport object type, so
        // the two calendars keep their resources apart.
        var response = new EventResponse
        {
            Events = events,
            Resources = _setCalendarResourceTypeService.SetResourceTypeDisplay(data, "DataImporter", ObjectType.AutoImport)
        };
        return Ok(response);
    }
}
