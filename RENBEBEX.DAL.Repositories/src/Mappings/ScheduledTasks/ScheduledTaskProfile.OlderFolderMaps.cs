/*
 * Registers AutoMapper maps that turn scheduled-task data rows and stored-procedure results into
 * domain objects: task records, scheduled tasks, task folders and folder items. Source members
 * carry type prefixes, so each wanted member is mapped explicitly. Numeric status ids are cast to
 * enums. Destination members with no source are marked ignored, so AutoMapper's configuration
 * validation does not report them as unmapped. Folder entities reach their tasks through a join
 * collection, and AutoMapper maps each task to the folder's item type.
 */
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using RENBEBEX.DAL.Results.ScheduledTasks;
using AutoMapper;

namespace RENBEBEX.DAL.Repositories.Mappings.ScheduledTasks
{
    public partial class ScheduledTaskProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// All maps are created when the profile is constructed. AutoMapper resolves nested maps,
        /// such as the folder items, only when the configuration is built, so the order of these
        /// calls does not matter.
        /// </summary>
        public ScheduledTaskProfile()
        {
            // Only five members are taken from the result. The cast keeps the raw byte, so an id
            // with no matching TaskRecordStatus member still comes through as that number. Every
            // ignored member keeps whatever value TaskRecord is constructed with.
            CreateMap<TaskRecordByDateResult, TaskRecord>()
                .ForMember(dest => dest.TaskName, opt => opt.MapFrom(s => s.sTaskName))
                .ForMember(dest => dest.TaskRecordID, opt => opt.MapFrom(s => s.lTaskRecordID))
                .ForMember(dest => dest.Status, opt => opt.MapFrom(s => (TaskRecordStatus)s.yTaskRecordStatusID))
                .ForMember(dest => dest.StatusDescription, opt => opt.MapFrom(s => s.sStatus))
                .ForMember(dest => dest.IntendedRunDate, opt => opt.MapFrom(s => s.dtIntendedRunDate))
                .ForMember(dest => dest.ScheduledDateReadable, opt => opt.Ignore())
                .ForMember(dest => dest.CompletedDateReadable, opt => opt.Ignore())
                .ForMember(dest => dest.Threshold, opt => opt.Ignore())
                .ForMember(dest => dest.SProc, opt => opt.Ignore())
                .ForMember(dest => dest.Event, opt => opt.Ignore())
                .ForMember(dest => dest.TaskSuccessfull, opt => opt.Ignore())
                .ForMember(dest => dest.HasOutcomeNotes, opt => opt.Ignore())
                .ForMember(dest => dest.OutputModelKey, opt => opt.Ignore())
                .ForMember(dest => dest.TaskRecordOutputs, opt => opt.Ignore())
                .ForMember(dest => dest.IntTaskIndexID, opt => opt.Ignore())
                .ForMember(dest => dest.IsDynamicEventsTask, opt => opt.Ignore());

            // Each b-prefixed flag goes to the same name without the prefix. lStatusID is cast to
            // StatusState, and Content receives the content key string itself.
            CreateMap<tblScheduledTask, ScheduledTask>()
                .ForMember(dest => dest.ScheduledTaskID, opt => opt.MapFrom(s => s.lScheduledTaskID))
                .ForMember(dest => dest.Start, opt => opt.MapFrom(s => s.dtStart))
                .ForMember(dest => dest.Stop, opt => opt.MapFrom(s => s.dtStop))
                .ForMember(dest => dest.NonRecurring, opt => opt.MapFrom(s => s.bNonRecurring))
                .ForMember(dest => dest.SkipIfNoData, opt => opt.MapFrom(s => s.bSkipIfNoData))
                .ForMember(dest => dest.SkipIfNoThresholds, opt => opt.MapFrom(s => s.bSkipIfNoThresholds))
                .ForMember(dest => dest.SkipIfNoNewData, opt => opt.MapFrom(s => s.bSkipIfNoNewData))
                .ForMember(dest => dest.StartFromFixedDate, opt => opt.MapFrom(s => s.bStartFromFixedDate))
                .ForMember(dest => dest.Status, opt => opt.MapFrom(s => (StatusState)s.lStatusID))
                .ForMember(dest => dest.StopAtFixedDate, opt => opt.MapFrom(s => s.bStopAtFixedDate))
                .ForMember(dest => dest.TaskTracking, opt => opt.MapFrom(s => s.bTaskTracking))
                .ForMember(dest => dest.TaskEscalationSubject, opt => opt.MapFrom(s => s.sTaskEscalationSubject))
                .ForMember(dest => dest.TaskEscalationMessage, opt => opt.MapFrom(s => s.sTaskEscalationMessage))
                .ForMember(dest => dest.Content, opt => opt.MapFrom(s => s.sContentKey));

            // Items projects each join row to its tblScheduledTask, so a task linked twice appears
            // twice. AutoMapper then maps each element to the Items element type.
            CreateMap<tblScheduledTaskFolder, ScheduledTaskFolder>()
                .ForMember(dest => dest.ScheduledTaskFolderID, opt => opt.MapFrom(s => s.lScheduledTaskFolderID))
                .ForMember(dest => dest.Folder, opt => opt.MapFrom(s => s.sFolder))
                .ForMember(dest => dest.Items, opt => opt.MapFrom(s => s.tblScheduledTaskFolder_ScheduledTasks
                    .Select(x => x.tblScheduledTask)));

            // The source id property here ends in "Id" rather than "ID". Only the id and folder
            // name are configured.
            CreateMap<ScheduledTaskFolderResult, ScheduledTaskFolder>()
                .ForMember(dest => dest.ScheduledTaskFolderID, opt => opt.MapFrom(s => s.lScheduledTaskFolderId))
                .ForMember(dest => dest.Folder, opt => opt.MapFrom(s => s.sFolder));

            // Only a value of exactly 1 gives true; 0, 2 or any other number gives false.
            CreateMap<ScheduledTaskLinkedResult, ScheduledTaskFolderItem>()
                .ForMember(dest => dest.ScheduledTaskID, opt => opt.MapFrom(s => s.lScheduledTaskID))
                .ForMember(dest => dest.TaskName, opt => opt.MapFrom(s => s.sTaskName))
                .ForMember(dest => dest.IsLinked, opt => opt.MapFrom(s => s.IsLinked == 1));
        }
    }
}
