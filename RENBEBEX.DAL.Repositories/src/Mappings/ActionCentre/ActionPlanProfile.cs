/*
 * Registers AutoMapper maps that turn action-centre table rows and query result rows into domain
 * objects and id/name pairs. All maps are declared in the constructor, and members not set
 * explicitly are matched by AutoMapper's name conventions.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Results.ActionCentre;

namespace RENBEBEX.DAL.Repositories.Mappings.ActionCentre
{
    public class ActionPlanProfile : BaseAlriViobaseProfile
    {
        public ActionPlanProfile()
        {
            CreateMap<tblActionPlan, BOL.Domain.ActionCentre.ActionPlan>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanID))
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lActionPlanTypeID))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted));

            // This map and the next give both breach-list result shapes the same renames onto one
            // breach type.
            CreateMap<BreachListPagedResult, BOL.Domain.ActionCentre.ActionCentreBreach>()
                .ForMember(d => d.NumericValue, o => o.MapFrom(s => s.dValue))
                .ForMember(d => d.TextValue, o => o.MapFrom(s => s.sText));

            CreateMap<usp_ActionCentre_BreachList_Result, BOL.Domain.ActionCentre.ActionCentreBreach>()
                .ForMember(d => d.NumericValue, o => o.MapFrom(s => s.dValue))
                .ForMember(d => d.TextValue, o => o.MapFrom(s => s.sText));

            // KeyValuePair exposes no setters, so the pair is built whole from id and name.
            CreateMap<ActionPlanTypeResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lActionPlanTypeId, s.sTypeName));

            CreateMap<ActionPlanListResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lActionPlanId, s.sName));

            // Example: 3 of 3 complete gives Completed; 1 of 3 with 1 in progress gives
            // InProgress; 1 of 3 with none in progress gives NotStarted. Zero total with zero
            // complete also counts as Completed.
            CreateMap<ActionPlanProgressResult, BOL.Domain.ActionCentre.ActionPlanProgress>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanId))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(
                    d => d.ActionPlanTaskStatus,
                    o => o.MapFrom(s =>
                        s.lTasksComplete == s.lTasksTotal
                            ? ActionPlanTaskStatus.Completed
                            : (s.lTasksInProgress > 0 ? ActionPlanTaskStatus.InProgress : ActionPlanTaskStatus.NotStarted)));

            // A plain cast, so any status id without a named enum member passes through unchanged.
            CreateMap<BreachActionPlanResult, BOL.Domain.ActionCentre.ActionPlan>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanId))
                .ForMember(d => d.Status, o => o.MapFrom(s => (ActionPlanTaskStatus)s.lPlanStatusId));
        }
    }
}
