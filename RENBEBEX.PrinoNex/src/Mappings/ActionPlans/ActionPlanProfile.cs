/*
 * Maps CreateActionPlanViewModel onto ActionPlan by matching member names, leaving lStatusID,
 * sStatus and sImportance unset so configuration validation does not demand a source for them.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.BOL.ClientData.ActionCenter;
using ActionPlan = RENBEBEX.BOL.ClientData.ActionCenter.ActionPlan;

namespace RENBEBEX.PrinoNex.Mappings.ActionPlans
{
    public class ActionPlanProfile : Profile
    {
        public ActionPlanProfile()
        {
            this.CreateMap<CreateActionPlanViewModel, ActionPlan>()
                .ForMember(d => d.lStatusID, x => x.Ignore())
                .ForMember(d => d.sStatus, x => x.Ignore())
                .ForMember(d => d.sImportance, x => x.Ignore());

        }

    }
}
