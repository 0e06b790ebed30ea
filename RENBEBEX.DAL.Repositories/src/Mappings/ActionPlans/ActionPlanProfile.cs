/*
 * Registers AutoMapper maps from the action centre entity rows to the action plan domain objects,
 * renaming prefixed columns to domain property names. Members not named here are left to
 * AutoMapper's matching of equal names.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.ActionPlans
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Actions;
    using RENBEBEX.DAL.Entities.ActionCentre;

    /// <summary>Maps between the action plan entities and POCO objects</summary>
    public class ActionPlanProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionPlanProfile" /> class.
        /// </summary>
        public ActionPlanProfile()
        {
            // The nested ActionPlan property is converted through the tblActionPlan map registered
            // below, so both maps must stay in this profile.
            _ = CreateMap<tblActionPlanTask, ActionPlanTask>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanTaskID))
                .ForMember(d => d.StatusID, o => o.MapFrom(s => s.lActionPlanTaskStatusID))
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lActionPlanTypeTaskID))
                .ForMember(d => d.User, o => o.MapFrom(s => s.tblUser))
                .ForMember(d => d.ActionPlan, o => o.MapFrom(s => s.tblActionPlan))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sNameTask));

            // Only the id and type id are renamed here.
            _ = CreateMap<tblActionPlan, ActionPlan>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lActionPlanID))
                .ForMember(d => d.TypeId, o => o.MapFrom(s => s.lActionPlanTypeID));
        }
    }
}
