/*
 * Registers AutoMapper maps that turn three data-layer shapes into the ActionPlanTask domain
 * object: the stored task entity, a task query result, and a per-user task query result.
 * Differently named columns are mapped one by one, and integer status columns are cast straight to
 * enums. Members not listed are left to AutoMapper's same-name matching.
 */
using AutoMapper;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Results.ActionCentre;

namespace RENBEBEX.DAL.Repositories.Mappings.ActionCentre
{
    public class ActionPlanTaskProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Maps are registered when the profile is constructed, so they take effect once the
        /// profile is added to a mapper configuration.
        /// </summary>
        public ActionPlanTaskProfile()
        {
            // Entity -> Domain
            CreateMap<tblActionPlanTask, ActionPlanTask>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanTaskID))
                .ForMember(d => d.Status, o => o.MapFrom(s => (ActionPlanTaskStatus)s.lActionPlanTaskStatusID))
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lActionPlanTypeTaskID))
                .ForMember(d => d.User, o => o.MapFrom(s => s.tblUser))
                .ForMember(d => d.ActionPlan, o => o.MapFrom(s => s.tblActionPlan))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sNameTask))
                .ForMember(d => d.DueOn, o => o.MapFrom(s => s.dtDateDue));

            // Result -> Domain
            CreateMap<ActionPlanTaskResult, ActionPlanTask>()
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lActionPlanTypeTaskID))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanTaskID))
                .ForMember(d => d.Status, o => o.MapFrom(s => (ActionPlanTaskStatus)s.lActionPlanTaskStatusID))
                .ForMember(d => d.DueStatus, o => o.MapFrom(s => (ActionPlanTaskDueStatus)s.DueStatus))
                .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtDateCreated))
                .ForMember(d => d.DueOn, o => o.MapFrom(s => s.dtDateDue))
                .ForMember(d => d.AssignedUserId, o => o.MapFrom(s => s.lUserID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sNameTask));

            CreateMap<ActionPlanTaskForUserResult, ActionPlanTask>()
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lActionPlanTypeTaskID))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanTaskID))
                .ForMember(d => d.Status, o => o.MapFrom(s => (ActionPlanTaskStatus)s.lActionPlanTaskStatusID))
                .ForMember(d => d.DueStatus, o => o.MapFrom(s => (ActionPlanTaskDueStatus)s.DueStatus))
                .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtDateCreated))
                .ForMember(d => d.DueOn, o => o.MapFrom(s => s.dtDateDue))
                .ForMember(d => d.AssignedUserId, o => o.MapFrom(s => s.lUserID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sNameTask))
                .ForMember(d => d.ActionPlan, o => o.MapFrom(s => new ActionPlan
                {
                    Id = s.lActionPlanID,
                    Name = s.sPlanName,
                }));
        }
    }
}
