/*
 * Maps calendar items (action-plan tasks, import batches, monitoring visits, scheduled task
 * records and breach data) to the css class strings and integer EventStatus codes that calendar
 * events use. Every member is static and keeps no state; each reads only its argument and, for the
 * time-based cases, the local clock via DateTime.Now. Batch statuses pass through
 * GetBatchImportStatus before the ImportStatus overload converts them. The other overloads pick a
 * status with an ordered chain of conditions where the first match wins, so reordering the checks
 * changes results.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using System;

namespace RENBEBEX.BOL.Services.Calendars
{
    public static class CalendarEventStatusService
    {
        #region Calendar Event

        /// <returns>A css class name that corresponds to a calendar status.</returns>
        public static string GetStatusClass(ActionPlanTask task)
        {
            // Only Closed, Open and Inprogress produce a class, and any other status value yields
            // an empty string; Open and Inprogress can be overridden by the due-date checks in
            // CheckTimeBasedStatus, while Closed never is.
            switch ((CalendarStatus)task.Status)
            {
                case CalendarStatus.Closed:
                    return "event-407";

                case CalendarStatus.Open:
                    return CheckTimeBasedStatus(task, "event-408");

                case CalendarStatus.Inprogress:
                    return CheckTimeBasedStatus(task, "event-409");

                default:
                    return string.Empty;
            }
        }
        #endregion

        #region Batch

        public static int GetStatusCode(BatchCalendar batch)
        {
            if (batch == null)
                return 0;

            // The import status is converted directly, without the embedded-file remapping the
            // Batch overload applies, so a Failed import stays Failed here.
            return GetStatusCode(batch.ImportStatus);
        }

        public static int GetStatusCode(Batch batch)
        {
            if (batch == null)
                return 0;

            // A nonzero ParentCategoryId is cast to ImportStatus and wins over ImportStatus, which
            // is read only when ParentCategoryId is 0; for example ParentCategoryId 0,
            // ImportStatus Failed and EmbeddedFileId 5 give Success from GetBatchImportStatus and
            // so Import_Success.
            return GetStatusCode(GetBatchImportStatus((ImportStatus)(batch.ParentCategoryId == 0 ? (int)batch.ImportStatus.GetValueOrDefault() : batch.ParentCategoryId), batch.EmbeddedFileId.GetValueOrDefault()));
        }

        public static int GetStatusCode(ImportStatus? importStatus)
        {
            // Values outside the ImportStatus enum return 0, while defined values not listed
            // below, such as Unknown or Initial, return the NotSet code.
            if (importStatus == null || !Enum.IsDefined(typeof(ImportStatus), importStatus))
                return 0;

            var status =
                importStatus == ImportStatus.Failed ? EventStatus.Import_Failed :
                importStatus == ImportStatus.PartialCommitted ? EventStatus.Import_Partial :
                importStatus == ImportStatus.Pending ? EventStatus.Import_Pending :
                importStatus == ImportStatus.Success ? EventStatus.Import_Success :
                importStatus == ImportStatus.SuccessManual ? EventStatus.Import_SuccessManual :
                EventStatus.NotSet;

            return (int)status;
        }
        #endregion

        #region Visit

        public static int GetStatusCode(Visit visit)
        {
            // The numeric StatusId is checked first, then exact, case-sensitive StatusName
            // matches, and only when none match does the planned date decide; so a StatusId of
            // Complete gives Completed whatever the name says, and a PlannedDate exactly equal to
            // now counts as Scheduled.
            var statusCode =
                visit.StatusId == (int)Common.Types.VisitStatus.Cancelled ? EventStatus.Visit_Cancelled :
                visit.StatusId == (int)Common.Types.VisitStatus.Closed ? EventStatus.Visit_Closed :
                visit.StatusId == (int)Common.Types.VisitStatus.Complete ? EventStatus.Visit_Completed :

                visit.StatusName == "Field Results Overdue" ||
                visit.StatusName == "Lab Results Overdue" ||
                visit.StatusName == "Results Overdue" ||
                visit.StatusName == "Samples Overdue" ||
                visit.StatusName == "Missing Results" ||
                visit.StatusName == "Overdue" ? EventStatus.Visit_Overdue :
                visit.StatusName == "Partial" ? EventStatus.Visit_Partial :
                visit.StatusName == "Samples Pending" ||
                visit.StatusName == "Field Results Pending" ||
                visit.StatusName == "Lab Results Pending" ||
                visit.StatusName == "Due/In Progress" ? EventStatus.Visit_DueInProgress :

                visit.StatusName == "Complete" ? EventStatus.Visit_Completed :
                visit.StatusName == "Cancelled" ? EventStatus.Visit_Cancelled :
                visit.StatusName == "Closed" ? EventStatus.Visit_Closed :

                visit.PlannedDate > DateTime.Now ? EventStatus.Visit_Future :
                EventStatus.Visit_Scheduled;

            return (int)statusCode;
        }
        #endregion

        #region Tasks

        public static int GetStatusCode(TaskRecord taskRecord)
        {
            // A task with no assigned contact (null or 0) is reported Completed even when
            // unfinished and past due, unless it is unsaved (Id 0) or has an export failure
            // status; a due date equal to now still counts as InProgress, since overdue needs now
            // to be strictly later.
            var statusCode =
                //New Task instance placeholder

                taskRecord.Id == 0 ? EventStatus.Task_Future :

                //Problems with export execution tasks

                taskRecord.TaskStatusId == TaskRecordStatus.TaskFailedToCreateOrUpdateFile ||
                taskRecord.TaskStatusId == TaskRecordStatus.TaskFailedToSendEmail ||
                taskRecord.TaskStatusId == TaskRecordStatus.TaskFailedToSendEmailWithAttachment ||
                taskRecord.TaskStatusId == TaskRecordStatus.TaskRanAndSentEmailMissingAttachment
                ? EventStatus.Task_Problems :

                //Non-human Tasks only notify

                taskRecord.AssignedContactId.GetValueOrDefault() == 0 ? EventStatus.Task_Completed :

                //Completed

                taskRecord.Completed ? EventStatus.Task_Completed :

                //Overdue

                DateTime.Now > taskRecord.DueDate ? EventStatus.Task_Overdue :

                //Still has time to complete

                EventStatus.Task_InProgress;

            return (int)statusCode;
        }
        #endregion

        #region Breached Data

        public static int GetStatusCode(BreachedData data)
        {
            return GetBreachStatusCode(data.Importance);
        }

        public static int GetStatusCode(BreachedDataAggregate data)
        {
            return GetBreachStatusCode(data.Importance);
        }

        public static int GetStatusCode(BreachDetails data)
        {
            return GetBreachStatusCode(data.Importance);
        }

        private static int GetBreachStatusCode(int? importance)
        {
            // Thresholds are tested from highest to lowest with >=, so an importance at or above
            // Warning but below Breach gives Breach_200; null, or any value below InternalBreach,
            // gives Breach_0.
            var statusCode =
                !importance.HasValue ? EventStatus.Breach_0 :
                importance.Value >= (int)BreachImportance.HighPriorityBreach ? EventStatus.Breach_400 :
                importance.Value >= (int)BreachImportance.Breach ? EventStatus.Breach_300 :
                importance.Value >= (int)BreachImportance.Warning ? EventStatus.Breach_200 :
                importance.Value >= (int)BreachImportance.InternalBreach ? EventStatus.Breach_100 :
                EventStatus.Breach_0;

            return (int)statusCode;
        }
        #endregion

        #region Helpers

        public static ImportStatus GetBatchImportStatus(ImportStatus importStatus, int embeddedFileId)
        {
            if (importStatus == ImportStatus.Unknown || importStatus == ImportStatus.Initial)
                return ImportStatus.Unknown;

            if (importStatus == ImportStatus.PartialCommitted)
                return ImportStatus.PartialCommitted;

            if (importStatus == ImportStatus.Pending)
                return ImportStatus.Pending;

            if (importStatus == ImportStatus.SuccessManual)
                return ImportStatus.SuccessManual;

            // A Failed import that still has an embedded file (nonzero id) is reported as Success,
            // so only a Failed import with id 0 stays Failed.
            if (importStatus == ImportStatus.Success || (importStatus == ImportStatus.Failed && embeddedFileId != 0))
                return ImportStatus.Success;

            if (importStatus == ImportStatus.Failed && embeddedFileId == 0)
                return ImportStatus.Failed;

            return ImportStatus.Unknown;
        }

        private static string CheckTimeBasedStatus(ActionPlanTask task, string Default)
        {
            // Each comparison reads DateTime.Now afresh; a due time later than now but less than a
            // day ahead gives event-411, one already past gives event-410, and one exactly now or
            // at least a day away falls back to Default.
            if (task.DueOn > DateTime.Now && task.DueOn < DateTime.Now.AddDays(1))
                return "event-411";

            if (task.DueOn < DateTime.Now)
                return "event-410";

            return Default;
        }
        #endregion
    }
}
