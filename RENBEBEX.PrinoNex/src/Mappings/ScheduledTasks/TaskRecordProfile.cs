/*
 * Maps scheduled task domain records to two response shapes with AutoMapper: a full record whose
 * update details are grouped into one nested object, and a filter row with renamed date and
 * contact fields plus a computed status code. Members not configured here map by matching names.
 */
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks;
using RENBEBEX.BOL.Services.Calendars;

namespace RENBEBEX.PrinoNex.Mappings.ScheduledTasks
{
    public class TaskRecordProfile : Profile
    {
        public TaskRecordProfile()
        {
            CreateMap<BOL.Domain.ScheduledTasks.TaskRecord, TaskRecordResponse>()
               .ForMember(d => d.UpdateInfo, opt => opt.MapFrom(s => new UpdateInformationResponse
               {
                   Date = s.Update,
                   UserId = s.UpdateUserId,
                   UserName = s.UpdateUser
               }));

            CreateMap<BOL.Domain.ScheduledTasks.TaskRecord, TaskRecordFilterResponse>()
                .ForMember(d => d.RunOn, o => o.MapFrom(s => s.TaskRun))
                .ForMember(d => d.PlannedOn, o => o.MapFrom(s => s.IntendedTaskRun))
                .ForMember(d => d.DueOn, o => o.MapFrom(s => s.DueDate))
                .ForMember(d => d.ContactId, o => o.MapFrom(s => s.AssignedContactId))
                .ForMember(d => d.ContactName, o => o.MapFrom(s => s.AssignedUser))
                .ForMember(d => d.TaskStatusId, o => o.MapFrom(s => CalendarEventStatusService.GetStatusCode(s)));
        }
    }
}
