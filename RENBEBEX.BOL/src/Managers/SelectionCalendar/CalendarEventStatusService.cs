/*
 * Maps scheduler entities to the status value a calendar uses to display them: action plan tasks,
 * import batches, monitoring visits, task records and breach data. Action plan tasks get a CSS
 * class string, and every other entity gets an int cast from EventStatus. Several rules compare
 * against DateTime.Now, so the same entity can map differently depending on when it is evaluated.
 * The class is static and keeps no state.
 */
using RENBEBEX.BOL.Domain.Actions;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using CalendarStatus = RENBEBEX.BOL.Domain.Enums.Calendar.CalendarStatus;

namespace RENBEBEX.BOL.Managers.SelectionCalendar
{
    /// <summary>
    /// Service to handle calculation of the event status for scheduler entities.
    /// </summary>
    public static class CalendarEventStatusService
    {
        /// <summary>
        /// Gets the CSS class for the action plan task.
        /// </summary>
        public static string GetStatusClass(ActionPlanTask task)
        {
            // StatusID is cast to CalendarStatus; any value other than Closed, Open or Inprogress
            // yields an empty string rather than a class.
            switch ((CalendarStatus)task.StatusID)
            {
                case CalendarStatus.Closed:
                    return "event-407";

                case CalendarStatus.Open:
                    // Open and in-progress tasks can be overridden by the due-date checks in
                    // CheckTimeBasedStatus. The given class is used only when the task is neither
                    // due within a day nor past due.
                    return CheckTimeBasedStatus(task, "event-408");

                case CalendarStatus.Inprogress:
                    return CheckTimeBasedStatus(task, "event-409");

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the status code for the batch details.
        /// </summary>
        public static int GetStatusCode(BatchCalendar batch)
        {
            // A null batch returns 0 directly, without going through the ImportStatus mapping.
            if (batch == null)
            {
                return 0;
            }

            // The BatchCalendar and Batch overloads both delegate to the ImportStatus mapping
            // below.
            return GetStatusCode(batch.ImportStatus);
        }

        /// <summary>
        /// Gets the status code for the batch details.
        /// </summary>
        public static int GetStatusCode(Batch batch)
        {
            if (batch == null)
            {
                return 0;
            }

            return GetStatusCode(batch.ImportStatus);
        }

        /// <summary>
        /// Gets the status code for the batch details.
        /// </summary>
        public static int GetStatusCode(Domain.Enums.Importing.ImportStatus? importStatus)
        {
            // A null status, or a value not defined in ImportStatus such as an arbitrary int cast
            // to the enum, returns NotSet before the switch is reached.
            if (importStatus == null || !Enum.IsDefined(typeof(RENBEBEX.BOL.Domain.Enums.Importing.ImportStatus), importStatus))
            {
                return (int)RENBEBEX.BOL.Domain.Enums.Calendar.EventStatus.NotSet;
            }

            RENBEBEX.BOL.Domain.Enums.Calendar.EventStatus statusCode;
            switch (importStatus)
            {
                case RENBEBEX.BOL.Domain.Enums.Importing.ImportStatus.Failed:
                    statusCode = Domain.Enums.Calendar.EventStatus.Import_Failed;
                    break;

                case RENBEBEX.BOL.Domain.Enums.Importing.ImportStatus.PartialCommitted:
                    statusCode = Domain.Enums.Calendar.EventStatus.Import_Partial;
                    break;

                case RENBEBEX.BOL.Domain.Enums.Importing.ImportStatus.Pending:
                    statusCode = Domain.Enums.Calendar.EventStatus.Import_Pending;
                    break;

                case RENBEBEX.BOL.Domain.Enums.Importing.ImportStatus.Success:
                    statusCode = Domain.Enums.Calendar.EventStatus.Import_Success;
                    break;

                case RENBEBEX.BOL.Domain.Enums.Importing.ImportStatus.SuccessManual:
                    statusCode = Domain.Enums.Calendar.EventStatus.Import_SuccessManual;
                    break;

                // Reached only by defined ImportStatus members not listed above.
                default:
                    statusCode = Domain.Enums.Calendar.EventStatus.NotSet;
                    break;
            }

            return (int)statusCode;
        }

        /// <summary>
        /// Gets the status code for the monitoring schedule visit.
        /// </summary>
        public static int GetStatusCode(Visit visit)
        {
            RENBEBEX.BOL.Domain.Enums.Calendar.EventStatus status;
            var visitStatusAsString = visit.StatusName;
            // Status Ids 1, 2 and 3 map directly; any other Id falls back to matching the
            // StatusName text.
            switch (visit.StatusId)
            {
                case 1:
                    {
                        status = Domain.Enums.Calendar.EventStatus.Visit_Cancelled;
                        break;
                    }

                case 2:
                    {
                        status = Domain.Enums.Calendar.EventStatus.Visit_Closed;
                        break;
                    }

                case 3:
                    {
                        status = Domain.Enums.Calendar.EventStatus.Visit_Completed;
                        break;
                    }

                default:
                    {
                        // Matching uses exact, case-sensitive string equality. A name that differs
                        // in any way, such as "overdue" in lower case, matches none of these and
                        // falls through to the planned-date test; a null name does the same.
                        if (visitStatusAsString == "Field Results Overdue"
                           || visitStatusAsString == "Lab Results Overdue"
                           || visitStatusAsString == "Results Overdue"
                           || visitStatusAsString == "Samples Overdue"
                           || visitStatusAsString == "Overdue")
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_Overdue;
                        }
                        else if (visitStatusAsString == "Partial")
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_Partial;
                        }
                        else if (visitStatusAsString == "Samples Pending"
                           || visitStatusAsString == "Field Results Pending"
                           || visitStatusAsString == "Lab Results Pending")
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_DueInProgress;
                        }
                        else if (visitStatusAsString == "Complete")
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_Completed;
                        }
                        else if (visitStatusAsString == "Cancelled")
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_Cancelled;
                        }
                        else if (visitStatusAsString == "Closed")
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_Closed;
                        }
                        else if (visit.PlannedDate > DateTime.Now)
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_Future;
                        }
                        else
                        {
                            status = Domain.Enums.Calendar.EventStatus.Visit_Scheduled;
                        }

                        break;
                    }
            }

            return (int)status;
        }

        /// <summary>
        /// Gets the status code for the task record.
        /// </summary>
        public static int GetStatusCode(TaskRecord taskRecord)
        {
            RENBEBEX.BOL.Domain.Enums.Calendar.EventStatus status;
            // The checks run in order and the first match wins, so Id 0 gives Future before any
            // status field is read.
            if (taskRecord.Id == 0)
            {
                status = Domain.Enums.Calendar.EventStatus.Task_Future;
            }
            else if (taskRecord.TaskStatusId == TaskRecordStatus.TaskFailedToCreateOrUpdateFile
                || taskRecord.TaskStatusId == TaskRecordStatus.TaskFailedToSendEmail
                || taskRecord.TaskStatusId == TaskRecordStatus.TaskFailedToSendEmailWithAttachment)
            {
                status = Domain.Enums.Calendar.EventStatus.Task_Problems;
            }
            else if (taskRecord.AssignedContactId.GetValueOrDefault() == 0)
            {
                status = Domain.Enums.Calendar.EventStatus.Task_Completed;
            }
            else if (taskRecord.Completed)
            {
                status = Domain.Enums.Calendar.EventStatus.Task_Completed;
            }
            else if (DateTime.Now > taskRecord.DueDate)
            {
                status = Domain.Enums.Calendar.EventStatus.Task_Overdue;
            }
            else
            {
                status = Domain.Enums.Calendar.EventStatus.Task_InProgress;
            }

            return (int)status;
        }

        /// <summary>
        /// Gets the status code for the breached data grouped item.
        /// </summary>
        public static int GetStatusCode(BreachedData data)
        {
            // The three breach overloads differ only in input type; each reads Importance and
            // shares GetBreachStatusCode.
            return GetBreachStatusCode(data.Importance);
        }

        /// <summary>
        /// Gets the status code for the breached data grouped item.
        /// </summary>
        public static int GetStatusCode(BreachedDataAggregate data)
        {
            return GetBreachStatusCode(data.Importance);
        }

        /// <summary>
        /// Gets the status code for the breached data grouped item.
        /// </summary>
        public static int GetStatusCode(BreachDetails data)
        {
            return GetBreachStatusCode(data.Importance);
        }

        private static int GetBreachStatusCode(int? importance)
        {
            RENBEBEX.BOL.Domain.Enums.Calendar.EventStatus eventStatus;
            // Importance is bucketed by the highest threshold reached, checked from 400 downwards.
            // For example, 250 gives Breach_200, 400 or more gives Breach_400, and null, negative
            // or below 100 gives Breach_0.
            if (importance == null)
            {
                eventStatus = Domain.Enums.Calendar.EventStatus.Breach_0;
            }
            else if (importance >= 400)
            {
                eventStatus = Domain.Enums.Calendar.EventStatus.Breach_400;
            }
            else if (importance >= 300)
            {
                eventStatus = Domain.Enums.Calendar.EventStatus.Breach_300;
            }
            else if (importance >= 200)
            {
                eventStatus = Domain.Enums.Calendar.EventStatus.Breach_200;
            }
            else if (importance >= 100)
            {
                eventStatus = Domain.Enums.Calendar.EventStatus.Breach_100;
            }
            else
            {
                eventStatus = Domain.Enums.Calendar.EventStatus.Breach_0;
            }

            return (int)eventStatus;
        }

        /// <summary>
        /// Returns a time-based class for an action plan task. It falls back to the caller's
        /// default when the due date is a day or more ahead or equal to now.
        /// </summary>
        private static string CheckTimeBasedStatus(ActionPlanTask task, string @default)
        {
            // A task due strictly within the next 24 hours gives event-411, e.g. one due in 3
            // hours. The upper bound is exclusive, so a task due in exactly a day keeps the
            // default.
            if (task.DateDue > DateTime.Now && task.DateDue < DateTime.Now.AddDays(1))
            {
                return "event-411";
            }

            // Any due date already passed gives event-410, regardless of how long ago it was.
            if (task.DateDue < DateTime.Now)
            {
                return "event-410";
            }

            return @default;
        }
    }
}
