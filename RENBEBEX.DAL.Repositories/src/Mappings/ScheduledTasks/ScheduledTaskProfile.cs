/*
 * Turns stored-procedure result rows and table entities for scheduled tasks, task records and task
 * folders into domain objects, id-and-name pairs and folder items, all registered once in the
 * constructor. Each map links prefixed source columns to domain properties explicitly. Destination
 * members that are not named are matched by AutoMapper's by-name convention, and those marked
 * Ignore keep their default values. The folder entity map fills its task list through the link
 * rows with the tblScheduledTask map, and ReverseMap on those two maps also lets domain objects be
 * mapped back onto entities.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using RENBEBEX.DAL.Results.ScheduledTasks;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Mappings.ScheduledTasks
{
    /// <summary>
    /// Holds no state; all of its work is the map registration done in the constructor.
    /// </summary>
    public class ScheduledTaskProfile : BaseAlriViobaseProfile
    {
        public ScheduledTaskProfile()
        {
            // List rows carry only summary columns, so every ignored member stays at its default
            // (false, null or 0) and such a ScheduledTask lacks export, escalation, recipient and
            // linked-task settings. The Status cast never fails: an lStatusID of 99 with no
            // matching enum member still yields (Status)99.
            CreateMap<usp_ScheduledTask_List_Result, ScheduledTask>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lScheduledTaskID))
                .ForMember(d => d.Status, o => o.MapFrom(s => (Status)s.lStatusID))
                .ForMember(d => d.StartDate, o => o.MapFrom(s => s.dtStart))
                .ForMember(d => d.StopDate, o => o.MapFrom(s => s.dtStop))
                .ForMember(d => d.HasPredefinedStartDate, o => o.Ignore())
                .ForMember(d => d.HasPredefinedEndDate, o => o.Ignore())
                .ForMember(d => d.IsNonRecurring, o => o.Ignore())
                .ForMember(d => d.ExportId, o => o.Ignore())
                .ForMember(d => d.ExportFileName, o => o.Ignore())
                .ForMember(d => d.SkipNoData, o => o.Ignore())
                .ForMember(d => d.SkipNoBreaches, o => o.Ignore())
                .ForMember(d => d.SkipNoNewData, o => o.Ignore())
                .ForMember(d => d.EscalationContactId, o => o.Ignore())
                .ForMember(d => d.EscalationSubject, o => o.Ignore())
                .ForMember(d => d.EscalationMessage, o => o.Ignore())
                .ForMember(d => d.IsTaskTracking, o => o.Ignore())
                .ForMember(d => d.LinkedScheduledTaskId, o => o.Ignore())
                .ForMember(d => d.UpdateUser, o => o.Ignore())
                .ForMember(d => d.Recipients, o => o.Ignore())
                .ForMember(d => d.LinkedTaskOffset, o => o.Ignore())
                .ForMember(d => d.LinkedTaskOffsetUnitId, o => o.Ignore())
                .ForMember(d => d.LinkedTaskOffsetType, o => o.Ignore());
            // Predicted records take bTaskCompleted as is, unlike the load map below. IsRecurring
            // is neither mapped nor ignored here, so it depends on by-name matching against the
            // result type. The TaskStatusId value is produced by casting yTaskRecordStatusID to
            // TaskRecordStatus, and TaskStatus takes the status text sStatus.
            CreateMap<usp_TaskRecord_ListPredictedBySelection_Result, TaskRecord>()
                .ForMember(d => d.Completed, o => o.MapFrom(s => s.bTaskCompleted))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sTaskName))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lTaskRecordID))
                .ForMember(d => d.TaskStatusId, o => o.MapFrom(s => (TaskRecordStatus)s.yTaskRecordStatusID))
                .ForMember(d => d.TaskStatus, o => o.MapFrom(s => s.sStatus))
                .ForMember(d => d.IntendedTaskRun, o => o.Ignore())
                .ForMember(d => d.CompletedByContactId, o => o.Ignore())
                .ForMember(d => d.CompletedOn, o => o.Ignore())
                .ForMember(d => d.StatusDetails, o => o.Ignore())
                .ForMember(d => d.EmailId, o => o.Ignore())
                .ForMember(d => d.EmailSubject, o => o.Ignore())
                .ForMember(d => d.Details, o => o.Ignore())
                .ForMember(d => d.UpdateUser, o => o.Ignore())
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.Update, o => o.Ignore())
                .ForMember(d => d.HasAssociatedObligationConditions, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.EventStatusCode, o => o.Ignore())
                .ForMember(d => d.HasTaskBeenEscalated, o => o.Ignore());

            // bTaskCompleted is nullable in this result, and GetValueOrDefault makes null read as
            // false, so null gives false and true gives true. This is the fullest TaskRecord map:
            // completion date, email subject, escalation flag, intended run date and status detail
            // all come from the row. EmailId, UpdateUser and the other unlisted members fall to
            // by-name matching.
            CreateMap<usp_TaskRecord_Load_Result, TaskRecord>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lTaskRecordID))
                .ForMember(d => d.Completed, o => o.MapFrom(s => s.bTaskCompleted.GetValueOrDefault()))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sTaskName))
                .ForMember(d => d.TaskStatus, o => o.MapFrom(s => s.sStatus))
                .ForMember(d => d.TaskStatusId, o => o.MapFrom(s => (TaskRecordStatus)s.yTaskRecordStatusID))
                .ForMember(d => d.CompletedOn, o => o.MapFrom(s => s.dtCompleted))
                .ForMember(d => d.EmailSubject, o => o.MapFrom(s => s.sSubject))
                .ForMember(d => d.HasTaskBeenEscalated, o => o.MapFrom(s => s.bTaskEscalated))
                .ForMember(d => d.IntendedTaskRun, o => o.MapFrom(s => s.dtIntendedRunDate))
                .ForMember(d => d.IsRecurring, o => o.Ignore())
                .ForMember(d => d.Details, o => o.Ignore())
                .ForMember(d => d.HasAssociatedObligationConditions, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.EventStatusCode, o => o.Ignore())
                .ForMember(d => d.StatusDetails, o => o.MapFrom(s => s.sStatusDetail));

            // Matches the predicted map except that IntendedTaskRun is read from dtIntendedRunDate
            // and IsRecurring is ignored. UpdateUserId and Update are left to by-name matching
            // rather than ignored.
            CreateMap<TaskRecordByDateResult, TaskRecord>()
                .ForMember(d => d.Completed, o => o.MapFrom(s => s.bTaskCompleted))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sTaskName))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lTaskRecordID))
                .ForMember(d => d.TaskStatusId, o => o.MapFrom(s => (TaskRecordStatus)s.yTaskRecordStatusID))
                .ForMember(d => d.TaskStatus, o => o.MapFrom(s => s.sStatus))
                .ForMember(d => d.IntendedTaskRun, o => o.MapFrom(s => s.dtIntendedRunDate))
                .ForMember(d => d.CompletedOn, o => o.Ignore())
                .ForMember(d => d.StatusDetails, o => o.Ignore())
                .ForMember(d => d.EmailId, o => o.Ignore())
                .ForMember(d => d.EmailSubject, o => o.Ignore())
                .ForMember(d => d.IsRecurring, o => o.Ignore())
                .ForMember(d => d.Details, o => o.Ignore())
                .ForMember(d => d.UpdateUser, o => o.Ignore())
                .ForMember(d => d.HasAssociatedObligationConditions, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.EventStatusCode, o => o.Ignore())
                .ForMember(d => d.HasTaskBeenEscalated, o => o.Ignore());

            // Loads the full task configuration from the table row. ReverseMap also registers
            // ScheduledTask to tblScheduledTask, and the plain member paths in MapFrom are
            // inverted, so Id is written back to lScheduledTaskID and ExportId to sContentKey.
            CreateMap<tblScheduledTask, ScheduledTask>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lScheduledTaskID))
                .ForMember(d => d.StartDate, o => o.MapFrom(s => s.dtStart))
                .ForMember(d => d.StopDate, o => o.MapFrom(s => s.dtStop))
                .ForMember(d => d.IsNonRecurring, o => o.MapFrom(s => s.bNonRecurring))
                .ForMember(d => d.SkipNoData, o => o.MapFrom(s => s.bSkipIfNoData))
                .ForMember(d => d.SkipNoBreaches, o => o.MapFrom(s => s.bSkipIfNoThresholds))
                .ForMember(d => d.SkipNoNewData, o => o.MapFrom(s => s.bSkipIfNoNewData))
                .ForMember(d => d.HasPredefinedStartDate, o => o.MapFrom(s => s.bStartFromFixedDate))
                .ForMember(d => d.Status, o => o.MapFrom(s => (Status)s.lStatusID))
                .ForMember(d => d.HasPredefinedEndDate, o => o.MapFrom(s => s.bStopAtFixedDate))
                .ForMember(d => d.IsTaskTracking, o => o.MapFrom(s => s.bTaskTracking))
                .ForMember(d => d.EscalationSubject, o => o.MapFrom(s => s.sTaskEscalationSubject))
                .ForMember(d => d.EscalationMessage, o => o.MapFrom(s => s.sTaskEscalationMessage))
                .ForMember(d => d.ExportId, o => o.MapFrom(s => s.sContentKey))
                .ReverseMap();

            // KeyValuePair has no settable Key or Value, so the pair must be built through
            // ConstructUsing from the task id and name.
            CreateMap<GetLinkableScheduledTasksResult, KeyValuePair<int, string>>()
                .ConstructUsing(x => new KeyValuePair<int, string>(x.lScheduledTaskID, x.sTaskName));


            // ScheduledTask
            CreateMap<tblScheduledTaskFolder, ScheduledTaskFolder>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lScheduledTaskFolderID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFolder))
                .ForMember(d => d.ScheduledTasks, o => o.MapFrom(s => s.tblScheduledTaskFolder_ScheduledTasks.Select(x => x.tblScheduledTask)))
                .ReverseMap();

            // Same constructor approach as the task pairs, using the folder id and folder name.
            CreateMap<ScheduledTaskFolderResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lScheduledTaskFolderId, s.sFolder));
            // Only Id and Name are given; ScheduledTasks and any other members rely on by-name
            // matching against the folder result.
            CreateMap<ScheduledTaskFolderResult, ScheduledTaskFolder>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lScheduledTaskFolderId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFolder));

            // This is the second map from usp_ScheduledTask_List_Result; AutoMapper chooses
            // between it and the ScheduledTask map by the destination type requested.
            CreateMap<usp_ScheduledTask_List_Result, KeyValuePair<int, string>>()
                .ConstructUsing(x => new KeyValuePair<int, string>(x.lScheduledTaskID, x.sTaskName));

            // IsLinked arrives as a number and only exactly 1 becomes true. A value of 0, or 2,
            // gives false.
            CreateMap<ScheduledTaskLinkedResult, ScheduledTaskFolderItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lScheduledTaskID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sTaskName))
                .ForMember(d => d.IsLinked, o => o.MapFrom(s => s.IsLinked == 1));

            // The tasks of a folder come through its link rows, so each of them is linked.
            CreateMap<tblScheduledTask, ScheduledTaskFolderItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lScheduledTaskID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sTaskName))
                .ForMember(d => d.IsLinked, o => o.MapFrom(_ => true));
        }
    }
}
