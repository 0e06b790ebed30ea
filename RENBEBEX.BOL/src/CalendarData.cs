/*
 * Builds CalendarEntry lists for a calendar view from several sources: imports, data breaches,
 * monitoring schedules and their visits, completeness checks, scheduled tasks and action plan
 * tasks. Each public entry point picks a source by CalendarDataType plus a month, obligation,
 * selection or date range. It then hands off to a private loader that runs a stored procedure or
 * repository query and projects each row. Each entry's id and categorisation start with a letter
 * for its source, and its status comes from shared helpers. Recurring schedules and tasks carry a
 * DayPilot recurrence string, and visits and task runs are added as separate entries.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.ScheduledTasks;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Interfaces;
using DayPilot.Web.Ui.Recurrence;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Threading;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Extended.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENBEBEX.BOL
{
    /// <summary>
    /// Every member is static and the only shared state is the Translator property, so callers use
    /// the class as a set of functions.
    /// </summary>
    public sealed class CalendarData
    {

        #region Methods
        #region Database

        /// <summary>
        /// Dispatches on the data type using a month number. lMonth reaches only the data, breach
        /// and file loaders, and plObligationId reaches only the breach loader. Schedules,
        /// CompletenessCheckers and Tasks are always loaded with obligation 0, so both arguments
        /// are ignored for them. Any other type, such as ActionPlanTasks, returns the empty list
        /// created first.
        /// </summary>
        public static List<CalendarEntry> GetDatabaseData(int lMonth, CalendarDataType calendarDataType, int plObligationId)
        {
            var retval = new List<CalendarEntry>();
            switch (calendarDataType)
            {
                case CalendarDataType.Data:
                    retval = GetImportsByDataDateForDatabase(lMonth);
                    break;
                case CalendarDataType.Breaches:
                    retval = GetBreachesForDatabase(lMonth, plObligationId);
                    break;
                case CalendarDataType.Files:
                    retval = GetImportsByBatchDateForDatabase(lMonth);
                    break;
                case CalendarDataType.Schedules:
                    // Obligation 0 sends this loader down its non-obligation branch, whatever
                    // plObligationId holds.
                    retval = GetMonitoringSchedulesForDatabase(0);
                    break;
                case CalendarDataType.CompletenessCheckers:
                    retval = GetCompletenessCheckersForDatabase(0);
                    break;
                case CalendarDataType.Tasks:
                    retval = GetScheduledTasksForDatabase(0);
                    break;
            }
            return retval;

        }

        /// <summary>
        /// Dispatches on the data type using an obligation id, and handles only the three
        /// schedule-like sources. Any other data type returns the empty list. For schedules and
        /// completeness checkers, an obligation of 0 selects the loaders' unfiltered procedure.
        /// </summary>
        public static List<CalendarEntry> GetDatabaseData(CalendarDataType pDataType, int plObligationId)
        {
            var retval = new List<CalendarEntry>();
            if (pDataType == CalendarDataType.Schedules)
            {
                retval = GetMonitoringSchedulesForDatabase(plObligationId);
            }
            else if (pDataType == CalendarDataType.Tasks)
            {
                retval = GetScheduledTasksForDatabase(plObligationId);
            }
            else if (pDataType == CalendarDataType.CompletenessCheckers)
            {
                retval = GetCompletenessCheckersForDatabase(plObligationId);
            }

            return retval;
        }

        /// <summary>
        /// Dispatches on the data type for a selection. Only the data, breach and file loaders use
        /// the date range; the other sources ignore it. A data type not listed here falls back to
        /// the data-date view, not to an empty list.
        /// </summary>
        public static List<CalendarEntry> GetSelectionData(int selectionId, CalendarDataType dataType, DateTime? fromDateTime = null, DateTime? toDateTime = null)
        {
            // Must run before the Convert.ToDateTime calls below. Afterwards both nullables hold
            // values: a missing from becomes DateTime.MinValue and a missing to becomes
            // DateTime.MaxValue, so an absent bound filters nothing out.
            CheckDates(ref fromDateTime, ref toDateTime);

            var retval = new List<CalendarEntry>();

            switch (dataType)
            {
                case CalendarDataType.Data:
                    retval = GetImportsByDataDateForSelection(selectionId, Convert.ToDateTime(fromDateTime), Convert.ToDateTime(toDateTime));
                    break;
                case CalendarDataType.Breaches:
                    retval = GetBreachesForSelection(selectionId, Convert.ToDateTime(fromDateTime), Convert.ToDateTime(toDateTime));
                    break;
                case CalendarDataType.Files:
                    retval = GetImportsByBatchDateForSelection(selectionId, Convert.ToDateTime(fromDateTime), Convert.ToDateTime(toDateTime));
                    break;
                case CalendarDataType.Schedules:
                    retval = GetMonitoringSchedulesForSelection(selectionId);
                    break;
                case CalendarDataType.Tasks:
                    retval = GetScheduledTasksForSelection(selectionId);
                    break;
                case CalendarDataType.ActionPlanTasks:
                    retval = GetActionPlanTasksForSelection(selectionId);
                    break;
                case CalendarDataType.CompletenessCheckers:
                    retval = GetCompletenessCheckersForSelection(selectionId);
                    break;
                default:
                    retval = GetImportsByDataDateForSelection(selectionId, Convert.ToDateTime(fromDateTime), Convert.ToDateTime(toDateTime));
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Loads every action plan linked to the selection, then makes one repository call per plan
        /// for its tasks, so the number of queries grows with the number of plans. Each task's
        /// start and end are both its due date, or its creation date when no due date is set, so it
        /// shows as a single point in time. A task with no user shows "NotAssigned" as its Value.
        /// </summary>
        private static List<CalendarEntry> GetActionPlanTasksForSelection(int selectionId)
        {
            var to = new ActionCentreRepository();

            var retvalPlans = to.GetActionPlansForSelection(selectionId);
            var retvalTasks = new List<CalendarEntry>();

            
            // The Select below is lazy, but AddRange enumerates it straight away, so each plan's
            // tasks are projected within that plan's iteration.
            foreach (var actionPlan in retvalPlans)
            {
                var entries = to.GetTasksForActionPlan(actionPlan.actionPlanID).Select(x =>
                {
                    // The id is "A" plus the task id; for example, task 17 gets "A17".
                    // Categorisation uses the same letter before the translated task name.
                    var ce = new CalendarEntry
                                 {
                                     id = string.Format("A{0}", x.lActionPlanTaskID),
                                     sName = Translator.GetTranslation(x.sNameTask),
                                     Variable = x.tblActionPlan.sName,
                                     Value = x.tblUser == null ? "NotAssigned" : x.tblUser.sName,
                                     ShortDescription = x.dtDateCreated.ToString(),
                                     sFullDescription = Translator.GetTranslation(x.sNameTask),
                                     dtStart = x.dtDateDue ?? x.dtDateCreated,
                                     dtEnd = x.dtDateDue ?? x.dtDateCreated,
                                     eType = CalendarDataType.ActionPlanTasks,
                                     eStatus = GetCalendarStatusForActionPlan((ActionPlanTaskStatus) x.lActionPlanTaskStatusID, x.dtDateDue),
                                     sCategorisation = "A" + Translator.GetTranslation(x.sNameTask),
                                 };

                    return ce;
                });

                retvalTasks.AddRange(entries);
            }

            return retvalTasks;
        }

        /// <summary>
        /// With a positive obligationId, returns only that obligation's tasks in the date range.
        /// Zero or a negative value falls back to all tasks in the range. Both branches use the
        /// same mapping as GetActionPlanTasksForSelection and materialise the result with ToList.
        /// </summary>
        private static List<CalendarEntry> GetActionPlanTasksForDatabase(DateTime fromDate, DateTime toDate, int obligationId = 0)
        {
            var actionRepository = new ActionCentreRepository();

            List<CalendarEntry> retval;
            if (obligationId > 0)
            {

                retval = actionRepository.GetTasksForObligation(fromDate, toDate, obligationId)
                                         .Select(x =>
                                                     {
                                                         var ce = new CalendarEntry
                                                                      {
                                                                          id =
                                                                              string.Format("A{0}",
                                                                                            x.lActionPlanTaskID),
                                                                          sName = Translator.GetTranslation(x.sNameTask),
                                                                          Variable = x.tblActionPlan.sName,
                                                                          Value =
                                                                              x.tblUser == null
                                                                                  ? "NotAssigned"
                                                                                  : x.tblUser.sName,
                                                                          ShortDescription =
                                                                              x.dtDateCreated.ToString(),
                                                                          sFullDescription =
                                                                              Translator.GetTranslation(x.sNameTask),
                                                                          dtStart =
                                                                              x.dtDateDue ?? x.dtDateCreated,
                                                                          dtEnd = x.dtDateDue ?? x.dtDateCreated,
                                                                          eType = CalendarDataType.ActionPlanTasks,
                                                                          eStatus =
                                                                              GetCalendarStatusForActionPlan(
                                                                                  (ActionPlanTaskStatus)
                                                                                  x.lActionPlanTaskStatusID,
                                                                                  x.dtDateDue),
                                                                          sCategorisation =
                                                                              "A" + Translator.GetTranslation(x.sNameTask),
                                                                      };

                                                         return ce;
                                                     }).ToList();
            }
            else
            {

                // Non-obligation branch: same projection as above, over all tasks that the
                // repository returns for the range.
                retval = actionRepository.GetTasksForActionPlanByDate(fromDate, toDate).Select(x =>
                       {
                           var ce = new CalendarEntry
                                        {
                                            id = string.Format("A{0}", x.lActionPlanTaskID),
                                            sName = Translator.GetTranslation(x.sNameTask),
                                            Variable = x.tblActionPlan.sName,
                                            Value = x.tblUser == null ? "NotAssigned" : x.tblUser.sName,
                                            ShortDescription = x.dtDateCreated.ToString(),
                                            sFullDescription = Translator.GetTranslation(x.sNameTask),
                                            dtStart = x.dtDateDue ?? x.dtDateCreated,
                                            dtEnd = x.dtDateDue ?? x.dtDateCreated,
                                            eType = CalendarDataType.ActionPlanTasks,
                                            eStatus = GetCalendarStatusForActionPlan((ActionPlanTaskStatus)x.lActionPlanTaskStatusID, x.dtDateDue),
                                            sCategorisation = "A" + Translator.GetTranslation(x.sNameTask)
                                        };

                           return ce;
                       }).ToList();
            }

            return retval;
        }

        /// <summary>
        /// Replaces null bounds in the caller's variables (they are passed by reference) with the
        /// widest values: a null from becomes DateTime.MinValue and a null to becomes
        /// DateTime.MaxValue. Bounds that already have a value are left as they are.
        /// </summary>
        private static void CheckDates(ref DateTime? fromDateTime, ref DateTime? toDateTime)
        {
            if (!fromDateTime.HasValue)
            {
                fromDateTime = DateTime.MinValue;
            }

            if (!toDateTime.HasValue)
            {
                toDateTime = DateTime.MaxValue;
            }
        }

        /// <summary>
        /// Maps an import summary status id to a calendar status. A null id, or an id that matches
        /// none of the six ImportStatusType values, stays EventStatusType.NotSet.
        /// </summary>
        private static EventStatusType ImportStatusToCalendarStatus(int? importStatusId)
        {
            EventStatusType retval = EventStatusType.NotSet;

            // Comparing an int? with an int is lifted, so when importStatusId is null every test
            // here is false and NotSet is kept.
            if (importStatusId == (int) ImportStatusType.Unknown)
            {
                retval = EventStatusType.Import_Unknown;
            }
            else if (importStatusId == (int) ImportStatusType.Failed)
            {
                retval = EventStatusType.Import_Failed;
            }
            else if (importStatusId == (int) ImportStatusType.Success)
            {
                retval = EventStatusType.Import_Success;
            }
            else if (importStatusId == (int) ImportStatusType.Pending)
            {
                retval = EventStatusType.Import_Pending;
            }
            else if (importStatusId == (int) ImportStatusType.Partial)
            {
                retval = EventStatusType.Import_Partial;
            }
            else if (importStatusId == (int) ImportStatusType.SuccessManual)
            {
                retval = EventStatusType.Import_SuccessManual;
            }

            return retval;
        }

        /// <summary>
        /// Returns the enum member's name, for example "Task_Overdue", which GetTaskFullDescription
        /// puts into the visible description text.
        /// </summary>
        private static string EventStatusToString(EventStatusType eEventStatus)
        {
            return eEventStatus.ToString();
        }

        /// <summary>
        /// Tests run in priority order and the first match wins. A comment starting with "Task
        /// failed" means problems even when the task is completed. Otherwise an unassigned task
        /// (user id 0) is Task_Run; then completion is checked, then the due date is compared with
        /// the local clock. For example, with user 5, not completed and due yesterday, the result
        /// is Task_Overdue; the same task due tomorrow gives Task_InProgress.
        /// </summary>
        private static EventStatusType GetTaskStatus(string comment, int assignedUserId, bool isTaskCompleted,
                                               DateTime dueDate)
        {
            EventStatusType retval;

            // StrLike with Binary comparison is a case-sensitive pattern match in which "*"
            // matches any tail. So "Task failed: timeout" matches, but "task failed" does not.
            if (StringType.StrLike(comment, "Task failed*", CompareMethod.Binary))
            {
                retval = EventStatusType.Task_Problems;
            }
            else if (assignedUserId == 0)
            {
                retval = EventStatusType.Task_Run;
            }
            else if (isTaskCompleted)
            {
                retval = EventStatusType.Task_Completed;
            }
            else if (DateTime.Now > dueDate)
            {
                retval = EventStatusType.Task_Overdue;
            }
            else
            {
                retval = EventStatusType.Task_InProgress;
            }

            return retval;
        }

        /// <summary>
        /// Overload for rows from the selection-based task list. A null assigned user counts as 0
        /// (unassigned). Convert turns a null completion flag into false and a null due date into
        /// DateTime.MinValue, so an assigned, unfinished record with no due date comes out as
        /// Task_Overdue.
        /// </summary>
        private static EventStatusType GetCalendarStatus(usp_ScheduledTask_ListBySelection_Result pItem, usp_TaskRecord_ListByTask_Result taskRecord)
        {
            return GetTaskStatus(pItem.sComment, pItem.lAssignedUserID ?? 0, Convert.ToBoolean(taskRecord.bTaskCompleted),
                                Convert.ToDateTime(taskRecord.dtDueDate));
        }

        /// <summary>
        /// The same mapping for rows from the obligation-based task list, which come as a different
        /// result type.
        /// </summary>
        private static EventStatusType GetCalendarStatus(usp_ScheduledTask_List_Result pItem, usp_TaskRecord_ListByTask_Result taskRecord)
        {
            return GetTaskStatus(pItem.sComment, pItem.lAssignedUserID ?? 0, Convert.ToBoolean(taskRecord.bTaskCompleted),
                                Convert.ToDateTime(taskRecord.dtDueDate));
        }

        /// <summary>
        /// The numeric status wins first: 1 is cancelled, 2 closed, 3 completed. For any other
        /// number, the text status is compared exactly and case-sensitively against the known
        /// phrases. Only when none matches does the planned time choose between future and
        /// scheduled. For example, status 0 with text "Pending" gives Visit_Future if planned for
        /// tomorrow, and Visit_Scheduled if planned an hour ago.
        /// </summary>
        private static EventStatusType GetVisitStatus(long status, string sStatus, DateTime plannedDateTime)
        {
            EventStatusType retval;

            switch (status)
            {
                case 1:
                    retval = EventStatusType.Visit_Cancelled;
                    break;
                case 2:
                    retval = EventStatusType.Visit_Closed;
                    break;
                case 3:
                    retval = EventStatusType.Visit_Completed;
                    break;
                default:
                    // Three different overdue phrases all collapse into the single Visit_Overdue
                    // status.
                    if (sStatus == "Results Overdue" || sStatus == "Samples Overdue" || sStatus == "Overdue")
                    {
                        retval = EventStatusType.Visit_Overdue;
                    }
                    else if (sStatus == "Partial")
                    {
                        retval = EventStatusType.Visit_Partial;
                    }
                    else if (sStatus == "Complete")
                    {
                        retval = EventStatusType.Visit_Completed;
                    }
                    else if (plannedDateTime > DateTime.Now)
                    {
                        retval = EventStatusType.Visit_Future;
                    }
                    else
                    {
                        retval = EventStatusType.Visit_Scheduled;
                    }
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Adapts any IVisitRecord for GetVisitStatus. Convert turns a null lStatus into 0 and a
        /// null dtPlanned into DateTime.MinValue, which then counts as past.
        /// </summary>
        private static EventStatusType GetCalendarStatus(IVisitRecord item)
        {
            return GetVisitStatus(Convert.ToInt64(item.lStatus), item.sStatus, Convert.ToDateTime(item.dtPlanned));
        }

        /// <summary>
        /// Sorts importance into bands of 100, checked from the top down, so each value lands in
        /// the highest band it reaches. For example, 450 gives Breach_400, 250 gives Breach_200,
        /// and 99 or any negative value gives Breach_0. A missing importance is treated like the
        /// lowest band.
        /// </summary>
        private static EventStatusType GetBreachStatus(long? importance)
        {
            EventStatusType retval;

            if (importance == null)
            {
                retval = EventStatusType.Breach_0;
            }
            else if (importance >= 400)
            {
                retval = EventStatusType.Breach_400;
            }
            else if (importance >= 300)
            {
                retval = EventStatusType.Breach_300;
            }
            else if (importance >= 200)
            {
                retval = EventStatusType.Breach_200;
            }
            else if (importance >= 100)
            {
                retval = EventStatusType.Breach_100;
            }
            else
            {
                retval = EventStatusType.Breach_0;
            }


            return retval;
        }

        /// <summary>
        /// Closed tasks are always Action_Closed, whatever their date. For Open and InProgress
        /// tasks with a due date, a due time already past wins, then a due time later today;
        /// otherwise the status matches the task's own state. A status outside these three keeps
        /// the initial Action_Open.
        /// </summary>
        private static EventStatusType GetCalendarStatusForActionPlan(ActionPlanTaskStatus status, DateTime? dueDate)
        {
            EventStatusType retval = EventStatusType.Action_Open;

            switch (status)
            {
                case ActionPlanTaskStatus.Open:
                    if (dueDate.HasValue)
                    {
                        // Compares against the full current time, so a task due earlier today is
                        // overdue before the today window below is tested.
                        if (dueDate.Value < DateTime.Now)
                        {
                            retval = EventStatusType.Action_OverDue;
                        }
                        else if (dueDate >= DateTime.Now.Date && dueDate < DateTime.Today.Date.AddDays(1).AddTicks(-1))
                        {
                            retval = EventStatusType.Action_Next24Hours;
                        }
                        else
                        {
                            retval = EventStatusType.Action_Open;
                        }
                    }
                    else
                    {
                        retval = EventStatusType.Action_Open;
                    }
                    break;
                case ActionPlanTaskStatus.InProgress:
                    if (dueDate.HasValue)
                    {
                        if (dueDate.Value < DateTime.Now)
                        {
                            retval = EventStatusType.Action_OverDue;
                        }
                        else if (dueDate >= DateTime.Now.Date && dueDate < DateTime.Today.Date.AddDays(1).AddTicks(-1))
                        {
                            retval = EventStatusType.Action_Next24Hours;
                        }
                        else
                        {
                            retval = EventStatusType.Action_InProgress;
                        }
                    }
                    else
                    {
                        retval = EventStatusType.Action_InProgress;
                    }
                    break;
                case ActionPlanTaskStatus.Closed:
                    retval = EventStatusType.Action_Closed;
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Only ActionPlanTasks is supported with an explicit date range; every other data type
        /// returns an empty list.
        /// </summary>
        public static IEnumerable<CalendarEntry> GetDatabaseDataWithDate(CalendarDataType calendarDataType, DateTime fromDate, DateTime toDate, int obligationId = 0)
        {
            List<CalendarEntry> retval = new List<CalendarEntry>();

            if (calendarDataType == CalendarDataType.ActionPlanTasks)
            {
                retval = GetActionPlanTasksForDatabase(fromDate, toDate, obligationId);
            }

            return retval;
        }


        /// <summary>
        /// For breach rows from the selection procedure. A null importance stays null, so
        /// GetBreachStatus places it in Breach_0; any other value is widened to long.
        /// </summary>
        private static EventStatusType GetCalendarStatus(usp_Data_ListSelectedBreaches_Result item)
        {
            return GetBreachStatus(item.lImportance == null ? (long?)null : Convert.ToInt64(item.lImportance));
        }

        /// <summary>
        /// The same for rows from the month and obligation procedure. The int result is widened to
        /// long? when it is passed on.
        /// </summary>
        private static EventStatusType GetCalendarStatus(usp_Data_ListBreaches_Result item)
        {
            return GetBreachStatus(item.lImportance == null ? (int?)null : Convert.ToInt32(item.lImportance));
        }

        #endregion

        #region Imports
        
        /// <summary>
        /// Lists files from the selection's batches whose added time lies within the range. Each
        /// entry lasts zero time at dtAdded and takes its status from the import summary status.
        /// </summary>
        private static List<CalendarEntry> GetImportsByBatchDateForSelection(int selectionId, DateTime dtFrom = default(DateTime), DateTime dtTo = default(DateTime))
        {
            if (dtFrom == default(DateTime))
            {
                dtFrom = DateTime.MinValue;
            }

            if (dtTo == default(DateTime))
            {
                dtTo = DateTime.MinValue;
            }

            // A new Settings is read on each call, so the data context is opened for whichever
            // database is current at that moment.
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            // The UI culture name is passed to the procedure, so results follow the calling
            // thread's culture.
            string sCultureName = Thread.CurrentThread.CurrentUICulture.Name;

            // The where uses lifted comparisons on dtAdded, so rows with no added time fail both
            // tests and are dropped before dtAdded.Value is read below.
            var query = from datarow in entityClient.usp_Batch_ListSelected(selectionId, sCultureName)
                        where datarow.dtAdded >= dtFrom && datarow.dtAdded <= dtTo
                        select new CalendarEntry
                        {
                            // The id joins the batch id with the added time down to the
                            // millisecond. For example, batch 12 gives "I12-" followed by 17
                            // digits running from year to millisecond.
                            id = "I" + datarow.lBatchID + "-" + datarow.dtAdded.Value.ToString("yyyyMMddHHmmssfff"),
                            sName = datarow.sFileName,
                            dtStart = datarow.dtAdded.Value,
                            dtEnd = datarow.dtAdded.Value,
                            sCategorisation = "I" + CheckForNulls(Convert.ToString(datarow.sAutoImport)),
                            eStatus = ImportStatusToCalendarStatus(Convert.ToInt32(datarow.lImportSummaryStatusID)),
                            eType = CalendarDataType.Files
                        };
            return query.ToList();
        }

        /// <summary>
        /// Month-based file list. A monthId of -1 or lower returns an empty list without opening
        /// the database. Otherwise the procedure's rows for that month are projected the same way
        /// as in the selection version.
        /// </summary>
        private static List<CalendarEntry> GetImportsByBatchDateForDatabase(int monthId)
        {
            if (monthId > -1)
            {
                ISettings oSettings = new Settings();
                var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

                string sCultureName = Thread.CurrentThread.CurrentUICulture.Name;

                var query = from datarow in entityClient.sp_ListBatch(monthId, sCultureName)
                            where datarow.dtAdded != null
                            select new CalendarEntry
                            {
                                id = "I" + datarow.lBatchID + "-" + datarow.dtAdded.Value.ToString("yyyyMMddHHmmssfff"),
                                sName = datarow.sFileName,
                                dtStart = Convert.ToDateTime(datarow.dtAdded),
                                dtEnd = Convert.ToDateTime(datarow.dtAdded),
                                sCategorisation = "I" + CheckForNulls(Convert.ToString(datarow.sAutoImport)),
                                eStatus = ImportStatusToCalendarStatus(Convert.ToInt32(datarow.lImportSummaryStatusID)),
                                eType = CalendarDataType.Files,
                            };
                return query.ToList();
            }
            else
            {
                return new List<CalendarEntry>();
            }
        }

        /// <summary>
        /// Returns the value, or "" when it is null.
        /// </summary>
        private static string CheckForNulls(string sValue)
        {
            return sValue ?? "";
        }

        #endregion

        #region Data

        /// <summary>
        /// Shows per-day data summaries for the selection: one entry per row, lasting one second
        /// from its date, with status Data. The record count goes into the description; for
        /// example, 120 rows from "file.csv" give "file.csv (120 records)". The date filter drops
        /// rows with a null dtDate before .Value is read.
        /// </summary>
        private static List<CalendarEntry> GetImportsByDataDateForSelection(int selectionId, DateTime dtFrom = default(DateTime), DateTime dtTo = default(DateTime))
        {
            if (dtFrom == default(DateTime))
            {
                dtFrom = DateTime.MinValue;
            }

            if (dtTo == default(DateTime))
            {
                dtTo = DateTime.MinValue;
            }

            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            var query = from datarow in entityClient.usp_Batch_ListDailySummarySelected(selectionId,
                                                                                        Thread.CurrentThread.
                                                                                            CurrentUICulture.Name)
                        where datarow.dtDate >= dtFrom && datarow.dtDate <= dtTo
                        select new CalendarEntry
                        {
                            id = "D" + datarow.lBatchID,
                            sName = datarow.sFileName,
                            sFullDescription = datarow.sFileName + " (" + datarow.lCount + " records)",
                            dtStart = datarow.dtDate.Value,
                            dtEnd = datarow.dtDate.Value.AddSeconds(1),
                            sCategorisation = "D" + CheckForNulls(Convert.ToString(datarow.sAutoImport)),
                            eStatus = EventStatusType.Data,
                            eType = CalendarDataType.Data
                        };
            return query.ToList();

        }

        /// <summary>
        /// Month-based data summaries. Unlike the selection version there is no filter, so a row
        /// with a null dtDate would throw InvalidOperationException at dtDate.Value. The month id
        /// is cast from long to int in an unchecked context, so a value outside the int range wraps
        /// around.
        /// </summary>
        private static List<CalendarEntry> GetImportsByDataDateForDatabase(long monthId)
        {
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);
            var query = from datarow in entityClient.usp_Batch_ListDailySummary((int)monthId, Thread.CurrentThread.CurrentUICulture.Name)
                        select new CalendarEntry
                        {
                            id = "D" + datarow.lBatchID,
                            sName = datarow.sFileName,
                            sFullDescription = datarow.sFileName + " (" + datarow.lCount + " records)",
                            dtStart = datarow.dtDate.Value,
                            dtEnd = datarow.dtDate.Value.AddSeconds(1),
                            eType = CalendarDataType.Data,
                            sCategorisation = "D" + CheckForNulls(Convert.ToString(datarow.sAutoImport)),
                            eStatus = EventStatusType.Data
                        };

            return query.ToList();
        }

        #endregion

        #region Breaches

        /// <summary>
        /// Breach entries for the selection within the range. Each lasts one second from the data
        /// time, has the id "B" plus the data id, is categorised by threshold name and level type,
        /// and has its status banded by importance.
        /// </summary>
        private static List<CalendarEntry> GetBreachesForSelection(int selectionId, DateTime dtFrom = default(DateTime), DateTime dtTo = default(DateTime))
        {
            if (dtFrom == default(DateTime))
            {
                dtFrom = DateTime.MinValue;
            }

            if (dtTo == default(DateTime))
            {
                dtTo = DateTime.MinValue;
            }

            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            var query = from datarow in entityClient.usp_Data_ListSelectedBreaches(selectionId,
                                                                                   Thread.CurrentThread.
                                                                                       CurrentUICulture.Name)
                        where datarow.dtDate >= dtFrom && datarow.dtDate <= dtTo 
                        select new CalendarEntry
                        {
                            id = "B" + datarow.lDataID,
                            sName = datarow.sSamplePoint,
                            Variable = datarow.sVarible,
                            Level = datarow.Level_Type,
                            Value = datarow.sText,
                            dtStart = datarow.dtDate,
                            dtEnd = datarow.dtDate.AddSeconds(1),
                            sFullDescription = datarow.Threshold_Name,
                            sCategorisation = "B" + datarow.Threshold_Name + " " + datarow.Level_Type,
                            eStatus = GetCalendarStatus(datarow),
                            eType = CalendarDataType.Breaches
                        };
            return query.ToList();
        }

        private static List<CalendarEntry> GetBreachesForDatabase(int monthId, int obligationId = 0)
        {
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);
            // Breaches for a month. The obligationId, including its default of 0, goes to the
            // procedure unchanged, so any filtering by it happens there.
            var query = from datarow in entityClient.usp_Data_ListBreaches(monthId, obligationId, Thread.CurrentThread.CurrentUICulture.Name)
                        select new CalendarEntry
                        {
                            id = "B" + datarow.lDataID,
                            sName = datarow.sSamplePoint,
                            Variable = datarow.sVarible,
                            Level = datarow.Level_Type,
                            Value = datarow.sText,
                            dtStart = datarow.dtDate,
                            dtEnd = datarow.dtDate.AddSeconds(1),
                            sFullDescription = datarow.Threshold_Name,
                            sCategorisation = "B" + datarow.Threshold_Name + " " + datarow.Level_Type,
                            eStatus = GetCalendarStatus(datarow),
                            eType = CalendarDataType.Breaches
                        };
            return query.ToList();
        }

        #endregion

        #region Monitoring Schedules

        /// <summary>
        /// Prefers the next visit date, then the schedule's start date. With neither set it uses
        /// the current time, so the schedule still appears, at the moment of the call.
        /// </summary>
        public static DateTime GetMonitoringScheduleStartDate(IMonitoringSchedule item)
        {
            if (item.dtNextVisit.HasValue)
            {
                return item.dtNextVisit.Value;
            }
            else if (item.dtStart.HasValue)
            {
                return item.dtStart.Value;
            }
            else
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Adds one second to the same date choice as GetMonitoringScheduleStartDate. When neither
        /// date is set, the clock is read again rather than reusing the start value.
        /// </summary>
        public static DateTime GetMonitoringScheduleEndDate(IMonitoringSchedule item)
        {
            if (item.dtNextVisit.HasValue)
            {
                return item.dtNextVisit.Value.AddSeconds(1);
            }
            else if (item.dtStart.HasValue)
            {
                return item.dtStart.Value.AddSeconds(1);
            }
            else
            {
                return DateTime.Now.AddSeconds(1);
            }
        }

        /// <summary>
        /// Builds a DayPilot recurrence string from the schedule's start date, using eventType plus
        /// the schedule id as the event id; for example, "M" and 42 give "M42". Ad hoc schedules
        /// have no recurrence and return "". Quarterly and annual schedules become monthly rules
        /// every 3 and 12 months, and unknown frequencies fall back to daily.
        /// </summary>
        public static string GetReoccurence(IMonitoringSchedule item, string eventType)
        {
            if (item.bAdHoc)
            {
                return string.Empty;
            }
            else
            {
                // The series id must equal the schedule entry's own id ("M" plus the schedule id,
                // as built by the list methods) so that the rule belongs to that entry.
                var rule = RecurrenceRule.FromDateTime(eventType + Convert.ToString(item.lMonitoringScheduleID), CalendarData.GetMonitoringScheduleStartDate(item));
                switch (item.lFrequency)
                {
                    case ((int)ScheduleFrequencyType.Daily):
                        rule.Daily();
                        break;
                    case ((int)ScheduleFrequencyType.Weekly):
                        rule.Weekly();
                        break;
                    case ((int)ScheduleFrequencyType.Monthly):
                        rule.Monthly();
                        break;
                    case ((int)ScheduleFrequencyType.Quarterly):
                        rule.Monthly().Every = 3;
                        break;
                    case ((int)ScheduleFrequencyType.Annually):
                        rule.Monthly().Every = 12;
                        break;
                    case ((int)ScheduleFrequencyType.Custom):
                        // For custom frequencies, the amount is rounded by Convert.ToInt32 to the
                        // nearest whole number, with halves going to the even one, and applied to
                        // the chosen unit. Years are converted to months: 2 years gives every 24
                        // months, and 1.5 years gives every 18. An unknown unit gives a plain
                        // daily rule with no interval set.
                        switch (item.lCustomFrequencyUnit)
                        {
                            case ((int)CustomFrequencyUnitType.Days):
                                rule.Daily();
                                rule.Every = Convert.ToInt32(item.dCustomFrequency);
                                break;
                            case ((int)CustomFrequencyUnitType.Weeks):
                                rule.Weekly();
                                rule.Every = Convert.ToInt32(item.dCustomFrequency);
                                break;
                            case ((int)CustomFrequencyUnitType.Months):
                                rule.Monthly();
                                rule.Every = Convert.ToInt32(item.dCustomFrequency);
                                break;
                            case ((int)CustomFrequencyUnitType.Years):
                                rule.Monthly();
                                rule.Every = Convert.ToInt32(item.dCustomFrequency * 12);
                                break;
                            default:
                                rule.Daily();
                                break;
                        }
                        break;
                    case ((int)ScheduleFrequencyType.WeekDays):
                        // The WeekDays frequency repeats weekly on Monday through Friday only.
                        rule.Weekly(
                            new DayOfWeek[]
                            {
                                DayOfWeek.Monday,
                                DayOfWeek.Tuesday,
                                DayOfWeek.Wednesday,
                                DayOfWeek.Thursday,
                                DayOfWeek.Friday
                            }
                            );
                        break;
                    default:
                        rule.Daily();
                        break;
                }
                string encode = rule.Encode();
                return encode;
            }
        }

        /// <summary>
        /// Uses the actual visit time when one is recorded, otherwise the planned time. A visit
        /// with neither throws InvalidOperationException.
        /// </summary>
        private static DateTime GetVisitDate(IVisitRecord visit)
        {
            return visit.dtActual ?? visit.dtPlanned.Value;
        }
        /// <summary>
        /// One second after the time chosen by GetVisitDate.
        /// </summary>
        private static DateTime GetVisitEndDate(IVisitRecord visit)
        {
            return (visit.dtActual ?? visit.dtPlanned.Value).AddSeconds(1);
        }

        /// <summary>
        /// Returns one recurring "M" entry for each schedule in the selection, followed by one "V"
        /// entry for each visit. The schedule list is materialised so it can be enumerated twice.
        /// Visits are fetched once for the whole selection and matched to schedules in memory, so a
        /// visit whose schedule id matches no listed schedule is not shown. Schedule entries always
        /// get Visit_Future; visit entries get their status from GetVisitStatus.
        /// </summary>
        public static List<CalendarEntry> GetMonitoringSchedulesForSelection(int selectionId)
        {
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);
            var schedules = (from datarow in entityClient.usp_MonitoringSchedule_ListBySelection(selectionId, Thread.CurrentThread.CurrentUICulture.Name) select datarow).ToList();

            var schedulesQuery = from datarow in schedules
                                 select new CalendarEntry
                                 {
                                     id = "M" + datarow.lMonitoringScheduleID,
                                     sName = datarow.sName,
                                     dtStart = GetMonitoringScheduleStartDate(datarow),
                                     dtEnd = GetMonitoringScheduleEndDate(datarow),
                                     sCategorisation = "V" + datarow.sName,
                                     eStatus = EventStatusType.Visit_Future,
                                     eType = CalendarDataType.Schedules,
                                     sReoccurences = GetReoccurence(datarow, "M"),
                                     bReoccuring = true
                                 };
            var retval = new List<CalendarEntry>();
            retval.AddRange(schedulesQuery);

            // A single procedure call for all the selection's visits, rather than one call per
            // schedule.
            var allVisits =
                (from datarow in entityClient.usp_VisitRecord_ListBySelection(selectionId) select datarow).ToList();
            
            
            foreach (var pSchedule in schedules)
            {

                // Deferred filter over the in-memory list; AddRange below runs it within this
                // iteration, while pSchedule is still the current schedule.
                var visits = from pVisit in allVisits
                    where pVisit.lMonitoringScheduleID == pSchedule.lMonitoringScheduleID
                    select pVisit;

   
                var visitCalendarQuery = from datarow in visits
                                         select new CalendarEntry
                                         {
                                             // The visit record id and the visit time to the
                                             // millisecond are joined with no separator; for
                                             // example, visit 7 becomes "V7" followed by 17
                                             // digits.
                                             id = "V" + datarow.lVisitRecordID + Convert.ToString(GetVisitDate(datarow).ToString("yyyyMMddHHmmssfff")),
                                             sName = pSchedule.sName,
                                             sFullDescription =
                                                 pSchedule.sName + " " + datarow.sStatus + " (" +
                                                 (datarow.dPercentageComplete.Value).ToString("n2") + "%)",
                                             dtStart = GetVisitDate(datarow),
                                             dtEnd = GetVisitEndDate(datarow),
                                             sCategorisation = "V" + pSchedule.sName,
                                             eStatus = GetCalendarStatus(datarow),
                                             eType = CalendarDataType.Schedules,
                                             sReoccurences = string.Empty,
                                             dPercentageComplete = (datarow.dPercentageComplete.Value)
                                         };
                retval.AddRange(visitCalendarQuery);
            }

            return retval;
        }

        /// <summary>
        /// The same layout as the selection version, across the whole database or a single
        /// obligation. Schedule entries also carry the next visit date in dtFutureFrom. Visits come
        /// from one calendar-wide procedure call and are matched to schedules in memory.
        /// </summary>
        public static List<CalendarEntry> GetMonitoringSchedulesForDatabase(int obligationId = 0)
        {
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            // An obligationId of 0 calls the list procedure with 0; any other value, including a
            // negative one, uses the by-obligation procedure. Both branches must yield
            // usp_MonitoringSchedule_List_Result rows, because the result is held in a list of
            // that type.
            var query = obligationId == 0 ? entityClient.usp_MonitoringSchedule_List(0, Thread.CurrentThread.CurrentUICulture.Name).Select(datarow => datarow)
                : entityClient.usp_MonitoringSchedule_ListByObligation(obligationId, Thread.CurrentThread.CurrentUICulture.Name).Select(datarow => datarow);

            List<usp_MonitoringSchedule_List_Result> schedules = query.ToList();

            var monitoringSchedules = from datarow in schedules
                        select new CalendarEntry
                        {
                            
                            id = "M" + datarow.lMonitoringScheduleID,
                            sName = datarow.sName,
                            dtStart = GetMonitoringScheduleStartDate(datarow),
                            dtEnd = GetMonitoringScheduleEndDate(datarow),
                            sCategorisation = "V" + datarow.sName,
                            eStatus = EventStatusType.Visit_Future,
                            eType = CalendarDataType.Schedules,
                            sReoccurences = GetReoccurence(datarow,"M"),
                            bReoccuring = true,
                            dtFutureFrom = datarow.dtNextVisit
                        };

            var retval = new List<CalendarEntry>();
            retval.AddRange(monitoringSchedules);


            // A single call loads visits for every schedule; only those whose schedule appears in
            // the list above end up in the result.
            var allVisits =
                (from datarow in entityClient.usp_VisitRecord_ListForCalendar()
                select datarow).ToList();

            foreach (var datarow in schedules)
            {

                var visits = from pVisit in allVisits
                             where pVisit.lMonitoringScheduleID == datarow.lMonitoringScheduleID
                             select pVisit;


                var visitCalendarQuery = from d in visits
                                         select new CalendarEntry
                                         {
                                             id = "V" + d.lVisitRecordID + Convert.ToString(GetVisitDate(d).ToString("yyyyMMddHHmmssfff")),
                                             sName = datarow.sName,
                                             sFullDescription =
                                                 datarow.sName + " " + d.sStatus + " (" +
                                                 (d.dPercentageComplete.Value).ToString("n2") + "%)",
                                             dtStart = GetVisitDate(d),
                                             dtEnd =  GetVisitEndDate(d),
                                             sCategorisation = "V" + datarow.sName,
                                             eStatus = GetCalendarStatus(d),
                                             eType = CalendarDataType.Schedules,
                                             sReoccurences = string.Empty,
                                             dPercentageComplete = (d.dPercentageComplete.Value)
                                         };
                retval.AddRange(visitCalendarQuery);
            }

            return retval;
        }

        #endregion

        #region Completeness Checkers

        /// <summary>
        /// Completeness checkers get no recurring series entry; only their summaries are returned,
        /// one "K" entry each, matched to a checker by monitoring schedule id. Summaries go through
        /// the same IVisitRecord helpers as visits, so their dates and statuses follow the visit
        /// rules.
        /// </summary>
        public static List<CalendarEntry> GetCompletenessCheckersForSelection(int selectionId)
        {
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);
            var schedules = (from datarow in entityClient.usp_CompletenessChecker_ListBySelection(selectionId, Thread.CurrentThread.CurrentUICulture.Name) select datarow).ToList();

            var returnValues = new List<CalendarEntry>();

            // One call loads all summaries for the selection, which are then grouped in memory per
            // checker.
            var allVisits =
                  (from datarow in entityClient.usp_CompletenessSummary_ListBySelection(selectionId) select datarow).ToList();

            foreach (var checker in schedules)
            {
                var visits = from pVisit in allVisits
                             where pVisit.lMonitoringScheduleID == checker.lMonitoringScheduleID
                             select pVisit;


                var visitCalendarQuery = from datarow in visits
                                         select new CalendarEntry
                                         {
                                             // The id has the same shape as a visit id but starts
                                             // with "K", for example "K7" followed by 17 digits of
                                             // the visit time.
                                             id = "K" + datarow.lVisitRecordID + Convert.ToString(GetVisitDate(datarow).ToString("yyyyMMddHHmmssfff")),
                                             sName = checker.sName,
                                             sFullDescription =
                                                 checker.sName + " " + datarow.sStatus + " (" +
                                                 (datarow.dPercentageComplete).ToString("n2") + "%)",
                                             dtStart = GetVisitDate(datarow),
                                             dtEnd = GetVisitEndDate(datarow),
                                             sCategorisation = "K" + checker.sName,
                                             eStatus = GetCalendarStatus(datarow),
                                             eType = CalendarDataType.CompletenessCheckers,
                                             sReoccurences = string.Empty,
                                             dPercentageComplete = (datarow.dPercentageComplete)
                                         };
                returnValues.AddRange(visitCalendarQuery);    
            }
            return returnValues;

        }

        /// <summary>
        /// Database-wide or per-obligation version. An obligationId of 0 uses the unfiltered
        /// checker list and any other value uses the by-obligation list. Summaries come from one
        /// calendar-wide call and are matched in memory.
        /// </summary>
        public static List<CalendarEntry> GetCompletenessCheckersForDatabase(int obligationId = 0)
        {
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            var query = obligationId == 0 ? entityClient.usp_CompletenessChecker_List(Thread.CurrentThread.CurrentUICulture.Name).Select(datarow => datarow) 
                : entityClient.usp_CompletenessChecker_ListByObligation(obligationId, Thread.CurrentThread.CurrentUICulture.Name).Select(datarow => datarow);

            List<usp_CompletenessChecker_List_Result> schedules = query.ToList();

            var retval = new List<CalendarEntry>();

            var allVisits =
                  (from datarow in entityClient.usp_CompletenessSummary_ListForCalendar()
                  select datarow).ToList();

            foreach (var pSchedule in schedules)
            {
                var visits = from pVisit in allVisits
                             where pVisit.lMonitoringScheduleID == pSchedule.lMonitoringScheduleID
                             select pVisit;


                var visitCalendarQuery = from datarow in visits
                                         select new CalendarEntry
                                         {
                                             id = "K" + datarow.lVisitRecordID + Convert.ToString(GetVisitDate(datarow).ToString("yyyyMMddHHmmssfff")),
                                             sName = pSchedule.sName,
                                             sFullDescription =
                                                 pSchedule.sName + " " + datarow.sStatus + " (" +
                                                 (datarow.dPercentageComplete).ToString("n2") + "%)",
                                             dtStart = GetVisitDate(datarow),
                                             dtEnd = GetVisitEndDate(datarow),
                                             sCategorisation = "K" + pSchedule.sName,
                                             eStatus = GetCalendarStatus(datarow),
                                             eType = CalendarDataType.CompletenessCheckers,
                                             sReoccurences = string.Empty,
                                             dPercentageComplete = (datarow.dPercentageComplete)
                                         };
                retval.AddRange(visitCalendarQuery);             
            }

            return retval;
        }

        #endregion

        #region Tasks

        /// <summary>
        /// Returns a recurring "T" entry for each scheduled task in the selection, with its name
        /// passed through Translator, followed by an "R" entry for every run record. Each run's
        /// recurrence string marks it as a modified occurrence of the series whose id matches its
        /// task's "T" id.
        /// </summary>
        public static List<CalendarEntry> GetScheduledTasksForSelection(int selectionId)
        {
            var retval = new List<CalendarEntry>();
          
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            // Materialised because the task list is enumerated twice: once for the series entries
            // and once to load their records.
            var scheduledTasks = (from datarow in entityClient.usp_ScheduledTask_ListBySelection(selectionId, Thread.CurrentThread.CurrentUICulture.Name)
                            select datarow).ToList();

            var scheduledTaskQuery = from datarow in scheduledTasks
                            select new CalendarEntry
                                       {
                                           id = "T" + datarow.lScheduledTaskID,
                                           sName = Translator.GetTranslation(datarow.sTaskName),
                                           dtStart = datarow.dtStart.Value,
                                           dtEnd = datarow.dtStart.Value.AddSeconds(1),
                                           sCategorisation = "T" + datarow.sTaskName,
                                           eType = CalendarDataType.Tasks,
                                           eStatus = EventStatusType.Visit_Future,
                                           sReoccurences = GetReoccurence(datarow),
                                           bReoccuring = true,
                                           dtFutureFrom = datarow.dtLastRun,
                                           lFrequencyUnit = datarow.lFrequencyUnit.Value,
                                       };
            retval.AddRange(scheduledTaskQuery);

            foreach (var pTask in scheduledTasks)
            {
                // One procedure call per task. It runs when AddRange enumerates the query within
                // this iteration.
                var records = from pRecord in entityClient.usp_TaskRecord_ListByTask(pTask.lScheduledTaskID) select pRecord;

                var taskRecordQuery = from datarow in records
                                      select new CalendarEntry
                                      {
                                          id = "R" + datarow.lTaskRecordID,
                                          sName = Translator.GetTranslation(pTask.sTaskName),
                                          sFullDescription =
                                              GetFullDescription(pTask, datarow),
                                          dtStart = datarow.dtTaskRun.Value,
                                          dtEnd = datarow.dtTaskRun.Value.AddSeconds(1),
                                          sCategorisation = "T" + pTask.sTaskName,
                                          eType = CalendarDataType.Tasks,
                                          eStatus = GetCalendarStatus(pTask, datarow),
                                          sReoccurences = GetReoccurence(pTask, datarow)
                                      };
                retval.AddRange(taskRecordQuery);
            }
            return retval;
        }

        /// <summary>
        /// The same as the selection version for the whole database. obligationId goes to the
        /// procedure as it is, so a value of 0 is handled there. Names are not translated here, and
        /// series entries get Task_Future rather than Visit_Future.
        /// </summary>
        public static List<CalendarEntry> GetScheduledTasksForDatabase(int obligationId = 0)
        {
            var retval = new List<CalendarEntry>();

            ISettings oSettings = new Settings();
            MPCurrentDB entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            // Materialised because the list feeds both the series entries and the per-task record
            // loop below.
            List<usp_ScheduledTask_List_Result> scheduledTasks = (from datarow in entityClient.usp_ScheduledTask_List(obligationId, Thread.CurrentThread.CurrentUICulture.Name) select datarow).ToList();

            var scheduledTaskQuery = from datarow in scheduledTasks
                                     select new CalendarEntry
                                     {
                                         id = "T" + datarow.lScheduledTaskID,
                                         sName = datarow.sTaskName,
                                         dtStart = datarow.dtStart.Value,
                                         dtEnd = datarow.dtStart.Value.AddSeconds(1),
                                         sCategorisation = "T" + datarow.sTaskName,
                                         eType = CalendarDataType.Tasks,
                                         eStatus = EventStatusType.Task_Future,
                                         sReoccurences = GetReoccurence(datarow),
                                         bReoccuring = true,
                                         dtFutureFrom = datarow.dtLastRun,
                                         lFrequencyUnit = datarow.lFrequencyUnit.Value,
                                     };

            retval.AddRange(scheduledTaskQuery);

            foreach (var pTask in scheduledTasks)
            {
                var records = from pRecord in entityClient.usp_TaskRecord_ListByTask(pTask.lScheduledTaskID) select pRecord;

                var taskRecordQuery = from datarow in records
                                      select new CalendarEntry
                                      {
                                          id = "R" + datarow.lTaskRecordID,
                                          sName = pTask.sTaskName,
                                          sFullDescription = GetFullDescription(pTask, datarow),
                                          dtStart = datarow.dtTaskRun.Value,
                                          dtEnd = datarow.dtTaskRun.Value.AddSeconds(1),
                                          sCategorisation = "T" + pTask.sTaskName,
                                          eType = CalendarDataType.Tasks,
                                          eStatus = GetCalendarStatus(pTask, datarow),
                                          sReoccurences = GetReoccurence(pTask, datarow)
                                      };
                retval.AddRange(taskRecordQuery);  
            }

            return retval;
        }

        /// <summary>
        /// Builds the task series rule from dtStart, with the id "T" plus the task id. NotSet and
        /// Once both map to a plain daily rule. Days, weeks and months repeat every lFrequency
        /// units, and years become months (lFrequency 2 gives every 24 months). Any other unit
        /// value leaves the rule as FromDateTime created it.
        /// </summary>
        public static string GetReoccurence(usp_ScheduledTask_ListBySelection_Result item)
        {
            var rule = RecurrenceRule.FromDateTime("T" + Convert.ToString(item.lScheduledTaskID), item.dtStart.Value);

            switch (item.lFrequencyUnit)
            {
                    case ((int)FrequencyUnitType.NotSet):
                    rule.Daily();
                    break;
                    case ((int)FrequencyUnitType.Once):
                    rule.Daily();
                    break;
                    case((int)FrequencyUnitType.Days):
                    rule.Daily().Every = Convert.ToInt32(item.lFrequency);
                    break;
                    case ((int)FrequencyUnitType.Weeks):
                    rule.Weekly().Every = Convert.ToInt32(item.lFrequency);
                    break;
                    case ((int)FrequencyUnitType.Months):
                    rule.Monthly().Every = Convert.ToInt32(item.lFrequency );
                    break;
                    case ((int)FrequencyUnitType.Years):
                    rule.Monthly().Every = Convert.ToInt32(12 * item.lFrequency);
                    break;
            }

            // An end date is applied only when lStop is exactly 1 and dtStop is set; otherwise the
            // series has no end.
            if (item.lStop.HasValue && item.lStop.Value == 1 && item.dtStop.HasValue)
            {
                rule.Until(item.dtStop.Value);   
            }

            return rule.Encode();
        }

        /// <summary>
        /// The same rules for rows of the obligation-based task list, which come as a different
        /// result type.
        /// </summary>
        public static string GetReoccurence(usp_ScheduledTask_List_Result item)
        {
            var rule = RecurrenceRule.FromDateTime("T" + Convert.ToString(item.lScheduledTaskID), item.dtStart.Value);

            switch (item.lFrequencyUnit)
            {
                case ((int)FrequencyUnitType.NotSet):
                    rule.Daily();
                    break;
                case ((int)FrequencyUnitType.Once):
                    rule.Daily();
                    break;
                case ((int)FrequencyUnitType.Days):
                    rule.Daily().Every = Convert.ToInt32(item.lFrequency);
                    break;
                case ((int)FrequencyUnitType.Weeks):
                    rule.Weekly().Every = Convert.ToInt32(item.lFrequency);
                    break;
                case ((int)FrequencyUnitType.Months):
                    rule.Monthly().Every = Convert.ToInt32(item.lFrequency);
                    break;
                case ((int)FrequencyUnitType.Years):
                    rule.Monthly().Every = Convert.ToInt32(12 * item.lFrequency);
                    break;
            }

            if (item.lStop.HasValue && item.lStop.Value == 1 && item.dtStop.HasValue)
            {
                rule.Until(item.dtStop.Value);
            }

            return rule.Encode();
        }

        /// <summary>
        /// Produces "name - Status", adding " assigned to " and the user name when that name is not
        /// blank. For example, an unassigned record gives "Flush - Task_Overdue".
        /// </summary>
        private static string GetTaskFullDescription(string taskName, string assignedUser, EventStatusType eventStatus)
        {
            var fullDescription = taskName + " - " + EventStatusToString(eventStatus);
            if (!string.IsNullOrWhiteSpace(assignedUser))
            {
                fullDescription += " assigned to " + assignedUser;
            }

            return fullDescription;
        }

        /// <summary>
        /// Recomputes the same status that the entry stores in eStatus, so the text and the status
        /// agree.
        /// </summary>
        private static string GetFullDescription(usp_ScheduledTask_ListBySelection_Result pItem, usp_TaskRecord_ListByTask_Result taskRecord)
        {
            return GetTaskFullDescription(pItem.sTaskName, taskRecord.sAssignedUser, GetCalendarStatus(pItem, taskRecord));
        }

        private static string GetFullDescription(usp_ScheduledTask_List_Result pItem, usp_TaskRecord_ListByTask_Result taskRecord)
        {
            return GetTaskFullDescription(pItem.sTaskName, taskRecord.sAssignedUser, GetCalendarStatus(pItem, taskRecord));
        }

        /// <summary>
        /// Uses DayPilot to encode a modified-occurrence reference to the series "T" plus the task
        /// id at the record's run time; for example, task 9 refers to series "T9". A record with no
        /// dtTaskRun throws.
        /// </summary>
        private static string GetReoccurence(usp_ScheduledTask_ListBySelection_Result pItem, usp_TaskRecord_ListByTask_Result taskRecord )
        {
            var eventId = "T" + Convert.ToString(pItem.lScheduledTaskID);
            var seid = RecurrenceRule.EncodeExceptionModified(eventId, taskRecord.dtTaskRun.Value);
            return seid;
        }

        private static string GetReoccurence(usp_ScheduledTask_List_Result pItem, usp_TaskRecord_ListByTask_Result taskRecord)
        {
            var eventId = "T" + Convert.ToString(pItem.lScheduledTaskID);
            var seid = RecurrenceRule.EncodeExceptionModified(eventId, taskRecord.dtTaskRun.Value);
            return seid;
        }

        /// <summary>
        /// Loads one task record by id and wraps it in TaskRecordShort. Only the first row is used,
        /// and the type's default is returned when the procedure returns no rows.
        /// </summary>
        public static TaskRecordShort LoadTaskRecord(int? taskRecordId)
        {
            ISettings oSettings = new Settings();
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);
            var result = from sites in entityClient.usp_TaskRecord_Load(taskRecordId)
                         select new TaskRecordShort(sites);

            return result.FirstOrDefault();
        }

        /// <summary>
        /// Saves a task record under the current user's id. The incoming dtCompleted is ignored and
        /// replaced with the current time.
        /// </summary>
        public static string TaskRecord_Save(int? taskRecordId, int? scheduledTaskId, int? assignedContactId, DateTime? dtTaskRun, string comment, DateTime? dtDueDate, DateTime? dtCompleted, bool? isTaskCompleted)
        {
            Settings oSettings = new Settings();
            var userId = oSettings.MP5UserID;
             // The name given here identifies the procedure parameter this value binds to; a null
             // taskRecordId is passed as null.
             ObjectParameter oParameterTaskRecordID = new ObjectParameter("plTaskRecordID", taskRecordId) ;

            dtCompleted = DateTime.Now;
            var entityClient = DalManager.MP5DAL(oSettings.CurrentDatabaseID);

            // The completion time is stored only when the flag is true; otherwise the completion
            // date is saved as null and the flag goes through as false or null.
            if (isTaskCompleted != null && isTaskCompleted.Value)
            {
                entityClient.usp_TaskRecord_Save(oParameterTaskRecordID, scheduledTaskId, assignedContactId, dtTaskRun, comment, dtDueDate, dtCompleted, true, userId);
            }
            else
            {
                entityClient.usp_TaskRecord_Save(oParameterTaskRecordID, scheduledTaskId, assignedContactId, dtTaskRun, comment, dtDueDate, null, isTaskCompleted, userId);
            }

            // Returns the current time as a string in the current culture, whether or not the task
            // was marked completed.
            return dtCompleted.ToString();
        }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Shared by every caller on every thread. Set it before loading action plan tasks or
        /// selection tasks, since their names are passed through it; until then
        /// NonTranslatedService is used.
        /// </summary>
        public static ITranslationService Translator { get; set; } = new NonTranslatedService();

        #endregion
    }
}
