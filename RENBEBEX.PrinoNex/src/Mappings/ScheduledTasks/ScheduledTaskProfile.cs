/*
 * An AutoMapper profile that converts scheduled tasks and task folders between domain entities,
 * API requests and API responses. Save requests map onto tasks and folders; tasks and folders map
 * back to responses. A task can also be reduced to an id/name pair, and such pairs become folder
 * items.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Mappings.ScheduledTasks
{
    public class ScheduledTaskProfile : Profile
    {
        public ScheduledTaskProfile() : base()
        {
            // Members are renamed here, and UpdateInfo is built from the update date, update user
            // id and UpdateUser's name. The last three response members are not mapped.
            CreateMap<ScheduledTask, ScheduledTaskResponse>()
                .ForMember(d => d.Name, o => o.MapFrom(s => s.TaskName))
                .ForMember(d => d.Details, o => o.MapFrom(s => s.Comment))
                .ForMember(d => d.FileOverwriteMode, o => o.MapFrom(s => s.OverwriteMode))
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse { Date = s.Update, UserId = s.UpdateUserID, UserName = s.UpdateUser.Name }))
                .ForMember(d => d.IsDefaultEmailTemplate, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.SelectionName, o => o.Ignore());

            // Recipients and the audit, deletion, run-history, export-range and monitoring fields
            // are ignored, so mapping a request onto an existing task leaves those values as they
            // were.
            CreateMap<ScheduledTaskSaveRequest, ScheduledTask>()
                .ForMember(d => d.TaskName, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.Comment, o => o.MapFrom(s => s.Details))
                .ForMember(d => d.OverwriteMode, o => o.MapFrom(s => s.FileOverwriteMode))
                .ForMember(d => d.Recipients, o => o.Ignore())
                .ForMember(d => d.UpdateUserID, o => o.Ignore())
                .ForMember(d => d.Update, o => o.Ignore())
                .ForMember(d => d.Deleted, o => o.Ignore())
                .ForMember(d => d.LastRun, o => o.Ignore())
                .ForMember(d => d.LatestData, o => o.Ignore())
                .ForMember(d => d.LabExportRange, o => o.Ignore())
                .ForMember(d => d.LabExportRangeUnit, o => o.Ignore())
                .ForMember(d => d.MonitoringScheduleID, o => o.Ignore())
                .ForMember(d => d.UpdateUser, o => o.Ignore());

            CreateMap<ScheduledTaskFolder, ScheduledTasksFolderResponse>()
                .ForMember(d => d.Name, o => o.MapFrom((s, d, member, context) =>
                {
                    // A folder with Id zero or below takes its name from
                    // context.Items["AllFolderName"], so the caller must pass that item in the
                    // mapping options. For example, Id 0 gets the supplied name, while Id 5 keeps
                    // its own Name.
                    if (s.Id <= 0) return context.Items["AllFolderName"];
                    return s.Name;
                }))
                .ForMember(d => d.ScheduledTasks, o => { o.MapFrom(s => s.ScheduledTasks); o.UseDestinationValue(); });

            CreateMap<ScheduledTaskFolderItem, ScheduledTaskFolderItemResponse>();



            // Produces the pair (Id, TaskName), the shape that the last map turns into a folder
            // item.
            CreateMap<ScheduledTask, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.TaskName));



            CreateMap<ScheduledTasksFolderRequest, ScheduledTaskFolder>()
                .ForMember(d => d.ScheduledTasks, o => { o.MapFrom(s => s.Items); o.UseDestinationValue(); });

            // IsLinked is not set from the pair, because a pair holds only an id and a name.
            CreateMap<KeyValuePair<int, string>, ScheduledTaskFolderItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Key))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.Value))
                .ForMember(d => d.IsLinked, o => o.Ignore());
        }
    }
}
