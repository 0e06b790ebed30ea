/*
 * Wraps SQL Server stored procedures for scheduled tasks, task records and scheduled-task folders
 * as methods on the shared DataDBContext. Read methods run a procedure through FromSqlRaw on a
 * keyed result set and materialise it with ToList, so each call hits the database once and returns
 * a detached list. Write methods use Database.ExecuteSqlRaw. The save methods mark an id parameter
 * as InputOutput and read back the id the procedure writes into it. Positional placeholders @p0,
 * @p1… are bound in argument order, so each argument list must follow the procedure's own
 * parameter order rather than the C# signature.
 */
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.ScheduledTasks;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {

        public IEnumerable<usp_TaskRecord_Load_Result> GetTasksByScheduleId(int scheduleId, DateTime? from, DateTime? to, int dateFilterOptionId)
        {
            // EF Core turns each trailing argument into a parameter named p0, p1… in order, so
            // swapping from and to here would silently swap them in the procedure.
            return TaskRecord
                .FromSqlRaw(
                    "dbo.usp_TaskRecord_ListByTask @p0, @p1, @p2, @p3"
                    , scheduleId, from, to, dateFilterOptionId)
                .ToList();
        }

        public IEnumerable<usp_TaskRecord_ListPredictedBySelection_Result> GetTaskRecordWithPredictedByObligation(int obligationId,
            bool trackedOnly,
            int assignedContactId,
            DateTime fromDate,
            DateTime toDate,
            bool useDueDate,
            Guid userId,
            string roleName,
            IEnumerable<Guid> userGroups,
            int desktopUserId)
        {
            // userGroups is flattened into one comma-separated string; for example, two group
            // GUIDs become "guid1,guid2" in @p5. A null sequence makes string.Join throw
            // ArgumentNullException before any SQL runs.
            return TaskRecordPredictedBySelection
                .FromSqlRaw(
                    "dbo.usp_TaskRecord_ListPredictedByObligation @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9"
                    , obligationId, fromDate, toDate, userId, roleName, string.Join(",", userGroups), desktopUserId, trackedOnly, assignedContactId, useDueDate)
                .ToList();
        }

        /// <summary>
        /// Same shape as the obligation variant, but keyed by an optional selection and calling the
        /// by-selection procedure. Both variants share the TaskRecordPredictedBySelection result
        /// set.
        /// </summary>
        public IEnumerable<usp_TaskRecord_ListPredictedBySelection_Result> GetTaskRecordWithPredictedBySelection(int? selectionId,
            bool trackedOnly,
            int assignedContactId,
            DateTime fromDate,
            DateTime toDate,
            bool useDueDate,
            Guid userId,
            string roleName,
            IEnumerable<Guid> userGroups,
            int desktopUserId)
        {
            // A null selectionId is sent as 0 through GetValueOrDefault, so the procedure always
            // receives an int rather than NULL.
            return TaskRecordPredictedBySelection
                .FromSqlRaw(
                    "dbo.usp_TaskRecord_ListPredictedBySelection @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9"
                    , selectionId.GetValueOrDefault(), fromDate, toDate, userId, roleName, string.Join(",", userGroups), desktopUserId, trackedOnly, assignedContactId, useDueDate)
                .ToList();
        }

        public IEnumerable<usp_TaskRecord_Load_Result> usp_TaskRecord_Load(int? plTaskRecordID)
        {
            // The nullable id is handed to CreateSqlParameter unchanged, with its SQL type fixed
            // to Int.
            var plTaskRecordIDParam = CreateSqlParameter("plTaskRecordID", plTaskRecordID, System.Data.SqlDbType.Int);
            return TaskRecord.FromSqlRaw("dbo.usp_TaskRecord_Load @plTaskRecordID", plTaskRecordIDParam).ToList();
        }

        /// <summary>
        /// Lists the scheduled-task folders visible to a user. Visibility is determined by the user
        /// id, role name, comma-joined group ids and desktop user id passed in that order.
        /// </summary>
        public IEnumerable<ScheduledTaskFolderResult> GetScheduledTaskFolders(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return ScheduledTaskFolder
                .FromSqlRaw(
                    "dbo.usp_ScheduledTaskFolder_ListForUser @p0, @p1, @p2, @p3"
                    , userId, roleName, string.Join(",", userGroupIds), desktopUserId)
                .ToList();
        }

        /// <summary>
        /// Returns the folders that contain the given scheduled task, mapped onto the same
        /// ScheduledTaskFolder result set as the per-user folder list.
        /// </summary>
        public IEnumerable<ScheduledTaskFolderResult> GetFoldersForScheduledTask(int scheduledTaskId)
        {
            return ScheduledTaskFolder
                .FromSqlRaw(
                    "dbo.usp_ScheduledTask_ListScheduledTaskFolders @p0",
                    scheduledTaskId
                )
                .ToList();
        }

        /// <summary>
        /// Returns the scheduled tasks inside one folder, using the same linked-task result shape
        /// as GetScheduledTasks.
        /// </summary>
        public IEnumerable<ScheduledTaskLinkedResult> GetScheduledTasksForFolder(int folderId)
        {
            return ScheduledTaskLinked
                .FromSqlRaw(
                    "dbo.usp_ScheduledTaskFolder_ListScheduledTasks @p0",
                    folderId
                )
                .ToList();
        }

        public IEnumerable<GetLinkableScheduledTasksResult> GetLinkableTaskForScheduledTask(int scheduledTaskId, int? scheduledTaskFolderId)
        {
            // A null scheduledTaskFolderId is passed straight to FromSqlRaw as a positional
            // argument.
            return LinkableScheduledTasks
                .FromSqlRaw(
                    "dbo.usp_ScheduledTask_LinkableTasks @p0, @p1",
                    scheduledTaskId, scheduledTaskFolderId
                )
                .ToList();
        }

        /// <summary>
        /// Despite its name, this calls the deleted-tasks-for-user procedure, with the status byte
        /// as the first argument. Its rows share the GetLinkableScheduledTasksResult shape with
        /// GetLinkableTaskForScheduledTask.
        /// </summary>
        public IEnumerable<GetLinkableScheduledTasksResult> GetScheduledTasksByStatus(byte status, Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
        {
            // status is sent as @p0, ahead of the user scope arguments (user id, role, joined
            // groups, desktop user).
            return LinkableScheduledTasks
                .FromSqlRaw(
                    "dbo.usp_ScheduledTask_ListDeletedForUser @p0, @p1, @p2, @p3, @p4",
                    status, userId, roleName, string.Join(",", userGroups), desktopUserId
                )
                .ToList();
        }

        /// <summary>
        /// Lists scheduled tasks with an optional obligation filter and a culture string. Both are
        /// passed as named, typed parameters.
        /// </summary>
        public IEnumerable<usp_ScheduledTask_List_Result> usp_ScheduledTask_List(int? plObligationFilterID, string sCulture)
        {
            var plObligationFilterIDParam = CreateSqlParameter("plObligationFilterID", plObligationFilterID, System.Data.SqlDbType.Int);
            // The culture is typed NVarChar, unlike the VarChar strings in ScheduledTaskSave, so
            // Unicode text in it passes through unchanged.
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, System.Data.SqlDbType.NVarChar);
            return ScheduledTask.FromSqlRaw("dbo.usp_ScheduledTask_List @plObligationFilterID, @sCulture", plObligationFilterIDParam, sCultureParam).ToList();
        }

        /// <summary>
        /// Returns scheduled tasks for the user's scope. The culture code is the first argument and
        /// the comma-joined group ids are the fourth.
        /// </summary>
        public IEnumerable<ScheduledTaskLinkedResult> GetScheduledTasks(string cultureCode, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return ScheduledTaskLinked.FromSqlRaw(
                "dbo.usp_ScheduledTask_ListForUser @p0, @p1, @p2, @p3, @p4", 
                cultureCode, userId, roleName, string.Join(",", userGroupIds), desktopUserId)
                .ToList();
        }

        /// <summary>
        /// Returns task records in a date range for the user's scope. The dates lead the argument
        /// list even though dateOption comes first in the signature.
        /// </summary>
        public IEnumerable<TaskRecordByDateResult> TaskRecordByDateRange(int dateOption, DateTime? fromDate, DateTime? toDate, Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId, bool showTrackedTasksOnly)
        {
            // Two literal zeros fill @p2 and @p3. dateOption and showTrackedTasksOnly go last, as
            // @p8 and @p9, so the zeros keep the later arguments in their positions.
            return TaskRecordByDate.FromSqlRaw(
                "dbo.usp_TaskRecord_ListByDateRange @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9",
                fromDate, toDate, 0, 0, userId, roleName, string.Join(",", userGroups), desktopUserId, dateOption, showTrackedTasksOnly)
                .ToList();
        }

        /// <summary>
        /// Adds a scheduled task to a folder. Nothing is returned, and any error raised by the
        /// procedure surfaces as an exception from ExecuteSqlRaw.
        /// </summary>
        public void AddToScheduledTaskFolder(int folderId, int scheduledTaskId)
        {
            this.Database.ExecuteSqlRaw("dbo.usp_ScheduledTaskFolder_AddScheduledTask @p0, @p1", folderId, scheduledTaskId);
        }

        /// <summary>
        /// Inserts or updates a folder and returns its id as written back by the procedure. The
        /// folderId passed in goes in as the input half of the same parameter.
        /// </summary>
        public int SaveScheduledTaskFolder(int folderId, string name)
        {
            var scheduleTaskFolderIdParams = CreateSqlParameter("plScheduledTaskFolderID", folderId, System.Data.SqlDbType.Int);
            // Without InputOutput, the parameter would be input only and Value would still hold
            // the original folderId after the call.
            scheduleTaskFolderIdParams.Direction = System.Data.ParameterDirection.InputOutput;
            var sName = CreateSqlParameter("psFolder", name, System.Data.SqlDbType.NVarChar);

            // OUT in the SQL text is needed together with the parameter's Direction for the
            // procedure's assignment to reach the client.
            this.Database.ExecuteSqlRaw("dbo.usp_ScheduledTaskFolder_Save @plScheduledTaskFolderID OUT, @psFolder", scheduleTaskFolderIdParams, sName);

            // Value is read only after ExecuteSqlRaw returns. If the procedure leaves the
            // parameter NULL, Value is DBNull.Value and this cast throws.
            return (int)scheduleTaskFolderIdParams.Value;
        }

        /// <summary>
        /// Deletes a folder by id with a single positional parameter and returns nothing.
        /// </summary>
        public void DeleteScheduledTaskFolder(int folderId)
        {
            this.Database.ExecuteSqlRaw(
                "dbo.usp_ScheduledTaskFolder_Delete @p0"
                , folderId
            );
        }

        /// <summary>
        /// Removes a scheduled task from a folder. The argument order folder then task mirrors
        /// AddToScheduledTaskFolder.
        /// </summary>
        public void RemoveFromScheduledTaskFolder(int folderId, int scheduledTaskId)
        {
            this.Database.ExecuteSqlRaw(
                "dbo.usp_ScheduledTaskFolder_RemoveScheduledTask @p0, @p1",
                folderId,
                scheduledTaskId
            );
        }

        public int ScheduledTaskSave(int scheduledTaskId, string taskName, UpdateUserId updateUserId, string comment, bool start, bool stop, DateTime? startDate, DateTime? stopDate, int? frequency, int? frequencyUnit, int? destinationType, string baseLocation, int? overwriteMode, int contentType, int? reportFormat, string report, string contentKey, int? selectionId, string emailSubject, string emailBody, DateTime? lastRunDate, bool? skipIfNoData, bool? skipIfNoThresholds, DateTime? latestDate, bool? skipIfNoNewData, double? labExportRange, int? labExportRangeUnit, int? monitoringScheduleId, bool? taskTracking, double? taskDelay, int? taskDelayUnits, int? assignedContactId, string exportFileName, int? escalationContactId, string taskEscalationSubject, string taskEscalationMessage, bool bNonRecurring, int? linkedScheduledTaskId, double linkedTaskOffset, int linkedTaskOffsetUnitId, byte linkedTaskOffsetType)
        {
            // Here the parameter names carry the @ prefix, unlike the other helpers in this class.
            // Each name must still match its placeholder in the SQL text below.
            var scheduledTaskIdParam = CreateSqlParameter("@plScheduledTaskID", scheduledTaskId, System.Data.SqlDbType.Int);
            scheduledTaskIdParam.Direction = System.Data.ParameterDirection.InputOutput;

            // The placeholder list is positional in the EXEC call, so its order must match
            // usp_ScheduledTask_Save's declared parameters. The parameter objects below are bound
            // by name, so their order does not matter.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_ScheduledTask_Save @plScheduledTaskID OUT, @psTaskName, @plUpdateUserID, @psComment," +
                    "@pbStartFromFixedDate, @pbStopAtFixedDate, @pdtStart, @pdtStop, @plFrequency, @plFrequencyUnit," +
                    "@plDestinationType, @psBaseFileLocation, @plOverwriteMode, @plContentType, @plReportFormat," +
                    "@psReport, @psContentKey, @plSelectionID, @psEmailSubject, @psEmailBody," +
                    "@pdtLastRun, @pbSkipIfNoData, @pbSkipIfNoThresholds, @pdtLatestData," +
                    "@pbSkipIfNoNewData, @pdLabExportRange, @plLabExportRangeUnit, @plMonitoringScheduleID," +
                    "@pbTaskTracking, @pdTaskDelay, @plTaskDelayUnits, @plAssignedContactID, @psExportFileName, @plEscalationContactID, @psTaskEscalationSubject, @psTaskEscalationMessage," +
                    "@pbNonRecurring,@plLinkedScheduledTaskID, @pdLinkedTaskOffset, @plLinkedTaskOffsetUnitID, @pyLinkedTaskOffsetType",
                scheduledTaskIdParam,
                CreateSqlParameter("@psTaskName", taskName, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@plUpdateUserID", (int)updateUserId, System.Data.SqlDbType.Int),
                CreateSqlParameter("@psComment", comment, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@pbStartFromFixedDate", start, System.Data.SqlDbType.Bit),
                CreateSqlParameter("@pbStopAtFixedDate", stop, System.Data.SqlDbType.Bit),
                CreateSqlParameter("@pdtStart", startDate, System.Data.SqlDbType.DateTime),
                CreateSqlParameter("@pdtStop", stopDate, System.Data.SqlDbType.DateTime),
                CreateSqlParameter("@plFrequency", frequency, System.Data.SqlDbType.Int),
                CreateSqlParameter("@plFrequencyUnit", frequencyUnit, System.Data.SqlDbType.Int),
                CreateSqlParameter("@plDestinationType", destinationType, System.Data.SqlDbType.Int),
                CreateSqlParameter("@psBaseFileLocation", baseLocation, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@plOverwriteMode", overwriteMode, System.Data.SqlDbType.Int),
                CreateSqlParameter("@plContentType", contentType, System.Data.SqlDbType.Int),
                CreateSqlParameter("@plReportFormat", reportFormat, System.Data.SqlDbType.Int),
                CreateSqlParameter("@psReport", report, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@psContentKey", contentKey, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@plSelectionID", selectionId, System.Data.SqlDbType.Int),
                CreateSqlParameter("@psEmailSubject", emailSubject, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@psEmailBody", emailBody, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@pdtLastRun", lastRunDate, System.Data.SqlDbType.DateTime),
                CreateSqlParameter("@pbSkipIfNoData", skipIfNoData, System.Data.SqlDbType.Bit),
                CreateSqlParameter("@pbSkipIfNoThresholds", skipIfNoThresholds, System.Data.SqlDbType.Bit),
                CreateSqlParameter("@pdtLatestData", latestDate, System.Data.SqlDbType.DateTime),
                CreateSqlParameter("@pbSkipIfNoNewData", skipIfNoNewData, System.Data.SqlDbType.Bit),
                CreateSqlParameter("@pdLabExportRange", labExportRange, System.Data.SqlDbType.Float),
                CreateSqlParameter("@plLabExportRangeUnit", labExportRangeUnit, System.Data.SqlDbType.Int),
                CreateSqlParameter("@plMonitoringScheduleID", monitoringScheduleId, System.Data.SqlDbType.Int),
                CreateSqlParameter("@pbTaskTracking", taskTracking, System.Data.SqlDbType.Bit),
                CreateSqlParameter("@pdTaskDelay", taskDelay, System.Data.SqlDbType.Float),
                CreateSqlParameter("@plTaskDelayUnits", taskDelayUnits, System.Data.SqlDbType.Int),
                CreateSqlParameter("@plAssignedContactID", assignedContactId, System.Data.SqlDbType.Int),
                CreateSqlParameter("@psExportFileName", exportFileName, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@plEscalationContactID", escalationContactId, System.Data.SqlDbType.Int),
                CreateSqlParameter("@psTaskEscalationSubject", taskEscalationSubject, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@psTaskEscalationMessage", taskEscalationMessage, System.Data.SqlDbType.VarChar),
                CreateSqlParameter("@pbNonRecurring", bNonRecurring, System.Data.SqlDbType.Bit),
                CreateSqlParameter("@plLinkedScheduledTaskID", linkedScheduledTaskId, System.Data.SqlDbType.Int),
                CreateSqlParameter("@pdLinkedTaskOffset", linkedTaskOffset, System.Data.SqlDbType.Float),
                CreateSqlParameter("@plLinkedTaskOffsetUnitID", linkedTaskOffsetUnitId, System.Data.SqlDbType.Int),
                CreateSqlParameter("@pyLinkedTaskOffsetType", linkedTaskOffsetType, System.Data.SqlDbType.TinyInt)
            );

            // Reads the id back after execution. For a new task, this is the id the procedure
            // assigned rather than the scheduledTaskId passed in.
            return (int)scheduledTaskIdParam.Value;
        }

        /// <summary>
        /// usp_ScheduledTask_AddEmailAddress
        /// </summary>
        public void ScheduledTaskAddContact(int scheuduledTaskId, int contactId)
        {
            // Both ids are positional: the task is @p0 and the contact is @p1.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_ScheduledTask_AddEmailAddress @p0, @p1",
                scheuduledTaskId,
                contactId);
        }
        /// <summary>
        /// usp_ScheduledTask_RemoveEmailAddress
        /// </summary>
        public void ScheduledTaskRemoveContact(int scheuduledTaskId, int contactId)
        {
            // Uses the same argument order as ScheduledTaskAddContact, task then contact, so the
            // two calls stay symmetric.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_ScheduledTask_RemoveEmailAddress @p0, @p1",
                scheuduledTaskId,
                contactId);
        }

        /// <summary>
        /// usp_TaskRecord_Delete
        /// </summary>
        public void TaskRecordDelete(int taskRecordId)
        {
            // Deletes one task record by id and returns nothing.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_TaskRecord_Delete @p0",
                taskRecordId);
        }

        /// <summary>
        /// usp_TaskRecord_Save
        /// </summary>
        public int SaveOrUpdateTaskRecord(
            int? plTaskRecordID,
            int? plScheduledTaskID,
            int? plAssignedContactID,
            int? plCompletedByContactID,
            DateTime? pdtTaskRun,
            DateTime? pdtIntendedRunDate,
            string psComment,
            DateTime? pdtDueDate,
            DateTime? pdtCompleted,
            bool? pbTaskCompleted,
            UpdateUserId plUpdateUserID,
            byte? pyTaskRecordStatusID,
            string psStatusDetail,
            int? emailId,
            bool hasTaskBeenEscalated)
        {
            // The record id is both input and output: the value sent may be null, and the
            // procedure's value is read back after the call.
            var plTaskRecordIDParam = CreateSqlParameter("plTaskRecordID", plTaskRecordID, System.Data.SqlDbType.Int);
            plTaskRecordIDParam.Direction = System.Data.ParameterDirection.InputOutput;
            var plScheduledTaskIDParam = CreateSqlParameter("plScheduledTaskID", plScheduledTaskID, System.Data.SqlDbType.Int);
            var plAssignedContactIDParam = CreateSqlParameter("plAssignedContactID", plAssignedContactID, System.Data.SqlDbType.Int);
            // The SQL name is plCompletedContactID while the C# argument is
            // plCompletedByContactID. Only the SQL name has to match the placeholder.
            var plCompletedContactIDParam = CreateSqlParameter("plCompletedContactID", plCompletedByContactID, System.Data.SqlDbType.Int);
            var pdtTaskRunParam = CreateSqlParameter("pdtTaskRun", pdtTaskRun, System.Data.SqlDbType.DateTime);
            var pdtIntendedRunDateParam = CreateSqlParameter("pdtIntendedRunDate", pdtIntendedRunDate, System.Data.SqlDbType.DateTime);
            // The comment and status detail are typed NVarChar, so Unicode text is kept.
            var psCommentParam = CreateSqlParameter("psComment", psComment, System.Data.SqlDbType.NVarChar);
            var pdtDueDateParam = CreateSqlParameter("pdtDueDate", pdtDueDate, System.Data.SqlDbType.DateTime);
            var pdtCompletedParam = CreateSqlParameter("pdtCompleted", pdtCompleted, System.Data.SqlDbType.DateTime);
            var pbTaskCompletedParam = CreateSqlParameter("pbTaskCompleted", pbTaskCompleted, System.Data.SqlDbType.Bit);
            // The UpdateUserId enum is sent as its underlying int value.
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, System.Data.SqlDbType.Int);
            // The status id is a nullable byte typed as TinyInt, which matches the 0 to 255 range
            // of byte.
            var pyTaskRecordStatusIDParam = CreateSqlParameter("pyTaskRecordStatusID", pyTaskRecordStatusID, System.Data.SqlDbType.TinyInt);
            var psStatusDetailParam = CreateSqlParameter("psStatusDetail", psStatusDetail, System.Data.SqlDbType.NVarChar);
            var plEmailIDParam = CreateSqlParameter("plEmailID", emailId, System.Data.SqlDbType.Int);
            var pbTaskEscalatedParam = CreateSqlParameter("pbTaskEscalated", hasTaskBeenEscalated, System.Data.SqlDbType.Bit);

            // Placeholders follow usp_TaskRecord_Save's declared order, and only the first is
            // marked out. Adding a procedure parameter means adding both a placeholder here and a
            // matching parameter object below.
            this.Database.ExecuteSqlRaw(
                "dbo.usp_TaskRecord_Save @plTaskRecordID out, @plScheduledTaskID, @plAssignedContactID, @plCompletedContactID," +
                "@pdtTaskRun, @pdtIntendedRunDate, @psComment, @pdtDueDate, @pdtCompleted, @pbTaskCompleted, @plUpdateUserID," +
                "@pyTaskRecordStatusID, @psStatusDetail, @plEmailId, @pbTaskEscalated",
                plTaskRecordIDParam,
                plScheduledTaskIDParam,
                plAssignedContactIDParam,
                plCompletedContactIDParam,
                pdtTaskRunParam,
                pdtIntendedRunDateParam,
                psCommentParam,
                pdtDueDateParam,
                pdtCompletedParam,
                pbTaskCompletedParam,
                plUpdateUserIDParam,
                pyTaskRecordStatusIDParam,
                psStatusDetailParam,
                plEmailIDParam,
                pbTaskEscalatedParam);

            // Returns the saved record's id from the output parameter. The cast throws if the
            // procedure returns NULL.
            return (int)plTaskRecordIDParam.Value;
        }
    }
}
