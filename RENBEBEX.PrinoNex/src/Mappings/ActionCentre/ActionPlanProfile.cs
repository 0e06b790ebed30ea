/*
 * Registers AutoMapper maps that turn action centre requests into domain objects and turn domain
 * breaches, breach pages, plans, summaries and progress into response models. Members are paired
 * by name unless a map configures them.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.PrinoNex.Models.Requests.ActionCentre;
using RENBEBEX.PrinoNex.Models.Responses.ActionCentre;

namespace RENBEBEX.PrinoNex.Mappings.ActionCentre
{
    public class ActionPlanProfile : Profile
    {
        public ActionPlanProfile()
        {
            CreateMap<CreateActionPlanRequest, ActionPlan>();
            CreateMap<ActionCentreBreachListPage, ActionCentreBreachListPageResponse>();
            CreateMap<ActionCentreBreach, ActionCentreBreachResponse>();
            // Tasks is mapped into the collection the response object already holds, rather than a
            // new collection being assigned to the property.
            CreateMap<ActionPlan, ActionPlanResponse>()
                .ForMember(d => d.Tasks, o =>
                {
                    o.MapFrom(s => s.Tasks);
                    o.UseDestinationValue();
                });
            CreateMap<ActionCentreBreachSummary, ActionCentreBreachSummaryResponse>();
            CreateMap<ActionPlanProgress, ActionPlanProgressResponse>();

            // A remove-breach request becomes an ActionPlanBreach by copying members whose names
            // match.
            CreateMap<RemoveBreachRequest, ActionPlanBreach>();
        }
    }
}
