/*
 * Registers AutoMapper maps that turn scheduled-task stored-procedure result rows and data
 * entities into domain objects: scheduled tasks, task records, task folders and folder items. All
 * maps are built in the constructor of this partial profile, which carries the Ninject Inject
 * attribute, so they exist once the profile is constructed and added to an AutoMapper
 * configuration. Source columns with prefixed names are wired to domain members by hand, and
 * integer status IDs become enum values by a plain cast. Some destination members are excluded
 * with Ignore, and the task record maps replace a null document list with an empty one.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using RENBEBEX.DAL.Results.ScheduledTasks;
using Ninject;
using System.Collections.Generic;
using DALEntities = RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Repositories.Mappings.ScheduledTasks
{
    public partial class ScheduledTaskProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Configure ScheduledTaskProfile mappings
        /// </summary>
        [Inject]
        public ScheduledTaskProfile()
        {
            // Maps a row of the scheduled task list result: lStatusID is cast to StatusState, and
            // dtStart and dtStop become StartDate and StopDate. Replicate, InitiallyAddDocuments,
            // Contacts and the two upload revision members are ignored, so they keep whatever
            // value a new ScheduledTask has. Other members are left to AutoMapper's name matching.
            CreateMap<usp_ScheduledTask_List_Result, ScheduledTask>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.lScheduledTaskID))
                .ForMember(d => d.Status,
                    o => o.MapFrom(s => (StatusState)s.lStatusID))
                .ForMember(d => d.StartDate,
                    o => o.MapFrom(s => s.dtStart))
                .ForMember(d => d.StopDate,
                    o => o.MapFrom(s => s.dtStop))
                .ForMember(d => d.Replicate,
                    o => o.Ignore())
                .ForMember(d => d.InitiallyAddDocuments,
                    o => o.Ignore())
                .ForMember(d => d.Contacts,
                    o => o.Ignore())
                .ForMember(d => d.UploadRevisionCode,
                    o => o.Ignore())
                .ForMember(d => d.UploadRevisionDescription,
                    o => o.Ignore());

            // Maps a predicted task record row; Status is the status ID cast to the nullable
            // TaskRecordStatus, and StatusText takes the status name column. Owner and
            // OriginalOwner both come from UserIdentByOwnerID, and OriginalDateDone from
            // dtDoneOriginal. Of the three task record maps, only this one fills the Original
            // members. A null Documents value becomes an empty list, so callers can enumerate it
            // without a null check. Contacts is ignored.
            CreateMap<usp_TaskRecord_ListPredictedBySelection_Result, TaskRecord>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.lTaskRecordID))
                .ForMember(d => d.Status,
                    o => o.MapFrom(s => (TaskRecordStatus?)s.lScheduledTaskStatusID))
                .ForMember(d => d.StatusText,
                    o => o.MapFrom(s => s.vcScheduledTaskStatus))
                .ForMember(d => d.Owner,
                    o => o.MapFrom(s => s.UserIdentByOwnerID))
                .ForMember(d => d.DateDone,
                    o => o.MapFrom(s => s.dtDone))
                .ForMember(d => d.OriginalOwner,
                    o => o.MapFrom(s => s.UserIdentByOwnerID))
                .ForMember(d => d.OriginalDateDone,
                    o => o.MapFrom(s => s.dtDoneOriginal))
                .ForMember(d => d.Documents,
                    o => o.NullSubstitute(new List<Document>()))
                .ForMember(d => d.Contacts,
                    o => o.Ignore());
                 // Maps a loaded task record row with the same rules as the predicted map, except
                 // that OriginalOwner and OriginalDateDone are ignored and keep their default
                 // values.
                 CreateMap<usp_TaskRecord_Load_Result, TaskRecord>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.lTaskRecordID))
                .ForMember(d => d.Status,
                    o => o.MapFrom(s => (TaskRecordStatus?)s.lScheduledTaskStatusID))
                .ForMember(d => d.StatusText,
                    o => o.MapFrom(s => s.vcScheduledTaskStatus))
                .ForMember(d => d.Owner,
                    o => o.MapFrom(s => s.UserIdentByOwnerID))
                .ForMember(d => d.DateDone,
                    o => o.MapFrom(s => s.dtDone))
                .ForMember(d => d.OriginalOwner,
                    o => o.Ignore())
                .ForMember(d => d.OriginalDateDone,
                    o => o.Ignore())
                .ForMember(d => d.Documents,
                    o => o.NullSubstitute(new List<Document>()))
                .ForMember(d => d.Contacts,
                    o => o.Ignore());

                 // Maps a task record row from the by-date result with exactly the same member
                 // rules as the load map, so the two should be changed together.
                 CreateMap<TaskRecordByDateResult, TaskRecord>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.lTaskRecordID))
                .ForMember(d => d.Status,
                    o => o.MapFrom(s => (TaskRecordStatus?)s.lScheduledTaskStatusID))
                .ForMember(d => d.StatusText,
                    o => o.MapFrom(s => s.vcScheduledTaskStatus))
                .ForMember(d => d.Owner,
                    o => o.MapFrom(s => s.UserIdentByOwnerID))
                .ForMember(d => d.DateDone,
                    o => o.MapFrom(s => s.dtDone))
                .ForMember(d => d.OriginalOwner,
                    o => o.Ignore())
                .ForMember(d => d.OriginalDateDone,
                    o => o.Ignore())
                .ForMember(d => d.Documents,
                    o => o.NullSubstitute(new List<Document>()))
                .ForMember(d => d.Contacts,
                    o => o.Ignore());

                 // Maps the scheduled task table entity. Every member is mapped from the source
                 // member of the same name, except Status, which is cast to the Status enum rather
                 // than to the StatusState enum used by the list-result map. Unlike that map, this
                 // one fills UploadRevisionCode and UploadRevisionDescription instead of ignoring
                 // them.
                 CreateMap<DALEntities.ScheduledTasks.tblScheduledTask, ScheduledTask>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.ID))
                .ForMember(d => d.Owner,
                    o => o.MapFrom(s => s.Owner))
                .ForMember(d => d.Period,
                    o => o.MapFrom(s => s.Period))
                .ForMember(d => d.ResumeDate,
                    o => o.MapFrom(s => s.ResumeDate))
                .ForMember(d => d.PauseDate,
                    o => o.MapFrom(s => s.PauseDate))
                .ForMember(d => d.OffsetCount,
                    o => o.MapFrom(s => s.OffsetCount))
                .ForMember(d => d.OffsetPeriod,
                    o => o.MapFrom(s => s.OffsetPeriod))
                .ForMember(d => d.DaysOfTheWeek,
                    o => o.MapFrom(s => s.DaysOfTheWeek))
                .ForMember(d => d.WeeksOfTheMonth,
                    o => o.MapFrom(s => s.WeeksOfTheMonth))
                .ForMember(d => d.Status,
                    o => o.MapFrom(s => (Status)s.Status))
                .ForMember(d => d.CompleteWhenCompleted,
                    o => o.MapFrom(s => s.CompleteWhenCompleted))
                .ForMember(s => s.AttachmentTypeHint,
                    o => o.MapFrom(s => s.AttachmentTypeHint))
                .ForMember(s => s.UploadRevisionCode,
                    o => o.MapFrom(s => s.UploadRevisionCode))
                .ForMember(s => s.UploadRevisionDescription,
                    o => o.MapFrom(s => s.UploadRevisionDescription));

                 // Maps a folder entity, copying Items into ScheduledTaskFolderItems. Each element
                 // is converted with the map AutoMapper holds for those element types.
                 CreateMap<tblScheduledTaskFolder, ScheduledTaskFolder>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.ID))
                .ForMember(d => d.Name,
                    o => o.MapFrom(s => s.Name))
                .ForMember(d => d.ScheduledTaskFolderItems,
                    o => o.MapFrom(s => s.Items));

                // Maps a folder result row; only the ID and the vcName column are wired by hand,
                // and all other members rely on name matching.
                CreateMap<ScheduledTaskFolderResult, ScheduledTaskFolder>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.lScheduledTaskFolderID))
                .ForMember(d => d.Name,
                    o => o.MapFrom(s => s.vcName));

                // Maps a linked-task row to a folder item: the vcSortOrder column becomes
                // SortOrder, and the bLinkToTaskRecord flag becomes LinkToTaskRecord.
                CreateMap<ScheduledTaskLinkedResult, ScheduledTaskFolderItem>()
                .ForMember(d => d.ID,
                    o => o.MapFrom(s => s.lScheduledTaskLinkedID))
                .ForMember(d => d.SortOrder,
                    o => o.MapFrom(s => s.vcSortOrder))
                .ForMember(d => d.LinkToTaskRecord,
                    o => o.MapFrom(s => s.bLinkToTaskRecord));
        }
    }
}
