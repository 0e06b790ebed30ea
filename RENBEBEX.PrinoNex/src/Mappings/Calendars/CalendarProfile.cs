/*
 * An AutoMapper profile that turns domain records into calendar events and calendar resources.
 * These are action plans and their tasks, monitoring visits, completeness summaries, import
 * batches, threshold breaches and scheduled task records. Each event's ResourceId is a two-letter
 * prefix plus a parent id, built to match the Id produced by the resource map for that parent, so
 * events line up under their resource rows. Status CSS classes come from
 * CalendarEventStatusService, and all dates are written as invariant-culture strings. Mapping a
 * TaskRecord to an event requires the caller to supply a bool under the UseDueDate context item.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.PrinoNex.Domain.Calendars;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Services.Calendars;

namespace RENBEBEX.PrinoNex.Mappings.Calendars
{
    public class CalendarProfile : Profile
    {
        /// <summary>
        /// Key into the mapping context's Items dictionary. The TaskRecord event map reads and
        /// casts this entry on every call, so callers must set it to a bool when mapping task
        /// records.
        /// </summary>
        public const string UseDueDate = "UseDueDate";
        public CalendarProfile()
        {
            // ResourceId "AP" plus ActionPlanId matches the "AP" plus Id produced by the
            // ActionPlan resource map below. A null DueOn becomes DateTime.MinValue, giving
            // "0001-01-01 00:00:00". ClassNames uses GetStatusClass directly, with no "event-"
            // prefix added as the other event maps do.
            CreateMap<ActionPlanTask, CalendarEvent>()
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => "AP" + s.ActionPlanId))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.Type, o => o.MapFrom(s => ObjectType.ActionPlanTask))
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => CalendarEventStatusService.GetStatusClass(s)))
                .ForMember(d => d.Start, o => o.MapFrom(s => s.DueOn.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)))
                .ForMember(d => d.LinkedId, o => o.Ignore())
                .ForMember(d => d.Count, o => o.Ignore());

            // Ignored members are excluded from AutoMapper's configuration validation and stay at
            // their defaults.
            CreateMap<ActionPlan, CalendarResource>()
                .ForMember(d => d.Id, o => o.MapFrom(s => "AP" + s.Id))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.ResourceType, o => o.Ignore())
                .ForMember(d => d.ResourceTypeDisplay, o => o.Ignore());

            // Start and OriginalDate are date-only strings, and a null date yields "0001-01-01".
            // The title appends the completion rounded to two places: Name "Visit A" with 50.456
            // gives "Visit A 50.46%", and a null percentage gives "Visit A 0%". The concatenation
            // formats the number with the current culture. Both ResourceId branches use
            // MonitoringScheduleId, switching only the prefix between "CC" and "MS".
            CreateMap<Visit, CalendarEvent>()
                .ForMember(d => d.Start, o => o.MapFrom(s => s.PlannedDate.GetValueOrDefault().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))
                .ForMember(d => d.OriginalDate, o => o.MapFrom(s => s.OriginalPlannedDate.GetValueOrDefault().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Name + " " + Math.Round(s.PercentageComplete != null ? s.PercentageComplete!.Value : 0, 2) + "%"))
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => s.IsCompletenessCheckerVisit ? "CC" + s.MonitoringScheduleId : "MS" + s.MonitoringScheduleId))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.IsCompletenessCheckerVisit ? ObjectType.CompletenessChecker : ObjectType.VisitRecord))
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-" + CalendarEventStatusService.GetStatusCode(s)))
                .ForMember(d => d.LinkedId, o => o.MapFrom(s => s.MonitoringScheduleId))
                .ForMember(d => d.Count, o => o.Ignore());

            // Pairs with the "MS" ResourceId given to visits that are not completeness-checker
            // visits.
            CreateMap<MonitoringSchedule, CalendarResource>()
                .ForMember(d => d.Id, o => o.MapFrom(s => "MS" + s.Id))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.ResourceType, o => o.Ignore())
                .ForMember(d => d.ResourceTypeDisplay, o => o.Ignore());

            // Same title, prefix and type rules as the Visit map, but Id is set explicitly and
            // LinkedId is left unset rather than carrying the schedule id.
            CreateMap<CompletenessSummary, CalendarEvent>()
            .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-" + CalendarEventStatusService.GetStatusCode(s)))
            .ForMember(d => d.Id, o => o.MapFrom(s => s.Id))
            .ForMember(d => d.Start, o => o.MapFrom(s => s.PlannedDate.GetValueOrDefault().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))
            .ForMember(d => d.Title, o => o.MapFrom(s => s.Name + " " + Math.Round(s.PercentageComplete != null ? s.PercentageComplete!.Value : 0, 2) + "%"))
            .ForMember(d => d.ResourceId, o => o.MapFrom(s => s.IsCompletenessCheckerVisit ? "CC" + s.MonitoringScheduleId : "MS" + s.MonitoringScheduleId))
            .ForMember(d => d.Type, o => o.MapFrom(s => s.IsCompletenessCheckerVisit ? ObjectType.CompletenessChecker : ObjectType.VisitRecord))
            .ForMember(d => d.LinkedId, o => o.Ignore())
            .ForMember(d => d.Count, o => o.Ignore());

            // Pairs with the "CC" ResourceId given to completeness-checker visits and summaries.
            CreateMap<CompletenessChecker, CalendarResource>()
                .ForMember(d => d.Id, o => o.MapFrom(s => "CC" + s.Id))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.ResourceType, o => o.Ignore())
                .ForMember(d => d.ResourceTypeDisplay, o => o.Ignore());

            // Status class, title and resource come from the wrapped Batch; Type passes the
            // wrapper's ObjectType through, which also picks the Start format.
            CreateMap<BatchCalendar<BatchSampleCalendar>, CalendarEvent>()
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-" + CalendarEventStatusService.GetStatusCode(s.Batch)))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Batch.Id))
                .ForMember(d => d.Start, o => o.MapFrom((s, _) =>
                {
                    // Events of type BatchImporterSampleCalendar show only the date; every other
                    // ObjectType keeps the time. A null DateAdded formats as DateTime.MinValue.
                    var format = "yyyy-MM-dd HH:mm:ss";
                    if (s.ObjectType == ObjectType.BatchImporterSampleCalendar)
                        format = "yyyy-MM-dd";
                    return s.Batch.DateAdded.GetValueOrDefault().ToString(format, CultureInfo.InvariantCulture);
                }))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Batch.Name))
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => "DI" + s.Batch.AutoImportId))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.ObjectType))
                .ForMember(d => d.LinkedId, o => o.Ignore())
                .ForMember(d => d.Count, o => o.Ignore())
                ;

            // Repeats the BatchSampleCalendar map for the other batch wrapper, so changes to the
            // format rule must be made in both.
            CreateMap<BatchCalendar<BatchCalendar>, CalendarEvent>()
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-" + CalendarEventStatusService.GetStatusCode(s.Batch)))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Batch.Id))
                .ForMember(d => d.Start, o => o.MapFrom((s, _) => {
                    var format = "yyyy-MM-dd HH:mm:ss";
                    if (s.ObjectType == ObjectType.BatchImporterSampleCalendar)
                        format = "yyyy-MM-dd";
                    return s.Batch.DateAdded.GetValueOrDefault().ToString(format, CultureInfo.InvariantCulture);
                }))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Batch.Name))
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => "DI" + s.Batch.AutoImportId))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.ObjectType))
                .ForMember(d => d.LinkedId, o => o.Ignore())
                .ForMember(d => d.Count, o => o.Ignore())
                ;

            // One event per aggregated group: the class is always "event-aggregate", the title is
            // the importer name, and Count carries the group's batch count. Date is formatted
            // without GetValueOrDefault, so the date-only string comes straight from it.
            CreateMap<BatchCalendar<BatchAggregated>, CalendarEvent>()
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-aggregate"))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Batch.Id))
                .ForMember(d => d.Start, o => o.MapFrom(s => s.Batch.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Batch.AutoImportName))
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => "DI" + s.Batch.AutoImportId))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.ObjectType))
                .ForMember(d => d.Count, o => o.MapFrom(s => s.Batch.Count))
                .ForMember(d => d.LinkedId, o => o.Ignore())
                ;

            // "DI" plus Id lines up with the "DI" plus AutoImportId ResourceId used by all three
            // batch event maps.
            CreateMap<BatchImporter, CalendarResource>()
               .ForMember(d => d.Id, o => o.MapFrom(s => "DI" + s.Id))
               .ForMember(d => d.Title, o => o.MapFrom(s => s.Name))
               .ForMember(d => d.ResourceType, o => o.Ignore())
               .ForMember(d => d.ResourceTypeDisplay, o => o.Ignore());

            // Every breach maps to a Warning event under the "TB" resource of its threshold.
            // Interpolating a null ThresholdLevelName yields an empty title.
            CreateMap<BreachedData, CalendarEvent>()
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-" + CalendarEventStatusService.GetStatusCode(s)))
                .ForMember(d => d.Start, o => o.MapFrom(s => s.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)))
                .ForMember(d => d.Title, o => o.MapFrom(s => $"{s.ThresholdLevelName}"))
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => "TB" + s.ThresholdId))
                .ForMember(d => d.Type, o => o.MapFrom(s => ObjectType.Warning))
                .ForMember(d => d.LinkedId, o => o.Ignore())
                .ForMember(d => d.Count, o => o.Ignore());

            // The resource title adds LevelType after a space, so a row reads as the level name
            // followed by its type.
            CreateMap<BreachedData, CalendarResource>()
                .ForMember(d => d.Id, o => o.MapFrom(s => "TB" + s.ThresholdId))
                .ForMember(d => d.Title, o => o.MapFrom(s => $"{s.ThresholdLevelName} {s.LevelType}"))
                .ForMember(d => d.ResourceType, o => o.Ignore())
                .ForMember(d => d.ResourceTypeDisplay, o => o.Ignore());

            // Date-only start for the aggregated breach. Count is not ignored here, unlike the
            // other event maps, so it is left to AutoMapper's by-name mapping.
            CreateMap<BreachedDataAggregate, CalendarEvent>()
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-" + CalendarEventStatusService.GetStatusCode(s)))
                .ForMember(d => d.Start, o => o.MapFrom(s => s.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))
                .ForMember(d => d.Title, o => o.MapFrom(s => $"{s.ThresholdName}"))
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => "TB" + s.ThresholdId))
                .ForMember(d => d.Type, o => o.MapFrom(s => ObjectType.Warning))
                .ForMember(d => d.LinkedId, o => o.Ignore());

            // Mapped from the aggregate itself, so each aggregate yields a resource; aggregates
            // sharing a ThresholdId give resources with the same Id.
            CreateMap<BreachedDataAggregate, CalendarResource>()
                .ForMember(d => d.Id, o => o.MapFrom(s => "TB" + s.ThresholdId))
                .ForMember(d => d.Title, o => o.MapFrom(s => $"{s.ThresholdName}"))
                .ForMember(d => d.ResourceType, o => o.Ignore())
                .ForMember(d => d.ResourceTypeDisplay, o => o.Ignore());

            // The four-argument MapFrom overload exposes the resolution context, so the UseDueDate
            // item can choose between DueDate and TaskRun for Start. For example, true places the
            // event at the due date, and false places it at the run time. A null chosen value
            // formats as "0001-01-01 00:00:00".
            CreateMap<TaskRecord, TaskRecordCalendarEvent>()
                .ForMember(d => d.ClassNames, o => o.MapFrom(s => "event-" + CalendarEventStatusService.GetStatusCode(s)))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.Start, o => o.MapFrom((s, _, _, context) => (bool)context.Items[UseDueDate]
                            ? s.DueDate.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                            : s.TaskRun.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.ResourceId, o => o.MapFrom(s => "ST" + s.ScheduledTaskId))
                .ForMember(d => d.Type, o => o.MapFrom(s => ObjectType.TaskRecord))
                .ForMember(d => d.LinkedId, o => o.Ignore())
                .ForMember(d => d.Count, o => o.Ignore());

            // Built from a task record, so every record of the same scheduled task produces a
            // resource with the same "ST" Id.
            CreateMap<TaskRecord, CalendarResource>()
                .ForMember(d => d.Id, o => o.MapFrom(s => "ST" + s.ScheduledTaskId))
                .ForMember(d => d.Title, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.ResourceType, o => o.Ignore())
                .ForMember(d => d.ResourceTypeDisplay, o => o.Ignore());
        }
    }
}
